/*
 * Marks an assessment as complete or incomplete; zero, and so the enum's default, is complete.
 */
namespace pGALS.App.Resource.Enum
{
    public enum TestStatus
    {
        Complete = 0,
        Incomplete = 1
    }
}
