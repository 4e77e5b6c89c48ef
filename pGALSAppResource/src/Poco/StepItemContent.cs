/*
 * A step's headed block stored as a table row tied to its step by StepId. Content is marked
 * Ignore, so a row read back has Content null until it is filled in. SQLite uses the empty
 * constructor to create rows on reads.
 */
using System.Collections.Generic;
using pGALS.App.Resource.DAL.Abstract;
using SQLite;

namespace pGALS.App.Resource.Poco
{
    /// <summary>
    /// A headed block of a step.
    /// </summary>
    public class StepItemContent : IEntityBase
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }
        public int StepId { get; set; }
        public string ContentHeading { get; set; }

        [Ignore]
        public List<StepItemSubContent> Content { get; set; }

        public StepItemContent()
        {
        }

        public StepItemContent(string contentHeading, List<StepItemSubContent> content)
        {
            ContentHeading = contentHeading;
            Content = content;
        }
    }
}
