/*
 * Gives entities the integer Id that the generic storage methods look items up by.
 */
namespace pGALS.App.Resource.DAL.Abstract
{
    public interface IEntityBase
    {
        int Id { get; set; }
    }
}
