/*
 * Category names as string constants. Being const, their values are compiled into each caller, so
 * changing one needs those callers rebuilt.
 */
namespace pGALS.App.Resource
{
    /// <summary>
    /// Category names shared by the steps and the test checklist.
    /// </summary>
    public static class Common
    {
        public const string Introduction = "Introduction";
        public const string Ask3Questions = "Ask 3 Questions";
        public const string GeneralObservation = "General Observation";
        public const string Gait = "Gait";
        public const string Arms = "Arms";
        public const string Legs = "Legs";
        public const string Spine = "Spine";
        public const string CompletingAssessment = "Completing the Assessment";
        public const string GenericSkills = "Generic Skills";
    }
}
