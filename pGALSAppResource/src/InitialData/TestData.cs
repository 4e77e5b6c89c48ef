/*
 * Supplies the fixed pGALS assessment checklist as a list of TestItem objects, with one item for
 * each step an examiner performs. The steps run from the introduction and the three screening
 * questions, through observation of gait, arms, legs and spine, to completing the assessment and
 * the generic communication skills. Each item pairs an Id with a display Order, a category taken
 * from Common and the text of the step.
 */
using System.Collections.Generic;
using pGALS.App.Resource.Poco;

namespace pGALS.App.Resource.InitialData
{
    /// <summary>
    /// Holds no state of its own, because the whole checklist lives in the property initializer. To
    /// edit a step, change the literal list below and keep Id and Order equal, as every item here
    /// sets both to the same number.
    /// </summary>
    public class TestData
    {
        /// <summary>
        /// Being an expression-bodied property, Get builds a new list on each access. A caller may
        /// change or reorder the list it receives without affecting later reads, but every read
        /// allocates again. Ids rise by one from 1 to 51 with 24 not used, giving 50 items. In list
        /// order the categories hold 5, 3, 4, 4, 10, 9, 6, 6 and 3 items. Content text is not
        /// unique: the hand-washing step appears under both Introduction (Id 4) and
        /// CompletingAssessment (Id 44).
        /// </summary>
        public List<TestItem> Get => new List<TestItem>
        {
            new TestItem { Id = 1, Order = 1, Category = Common.Introduction, Content = "Introduces self" },
            new TestItem { Id = 2, Order = 2, Category = Common.Introduction, Content = "Explains assessment" },
            new TestItem { Id = 3, Order = 3, Category = Common.Introduction, Content = "Obtains consent" },
            new TestItem { Id = 4, Order = 4, Category = Common.Introduction, Content = "Washes hands" },
            new TestItem { Id = 5, Order = 5, Category = Common.Introduction, Content = "Child appropriately exposed" },

            new TestItem { Id = 6, Order = 6, Category = Common.Ask3Questions, Content = "Do you (or does your child) have any pain or stiffness in your (or their) joints, muscles or back?" },
            new TestItem { Id = 7, Order = 7, Category = Common.Ask3Questions, Content = "Do you (or does you child) have difficulty with dressing (or undressing)? Or lifting an object above shoulder level?" },
            new TestItem { Id = 8, Order = 8, Category = Common.Ask3Questions, Content = "Do you (or does your child) have problems walking up and down steps? Or being able to squat?" },
        
            new TestItem { Id = 9, Order = 9, Category = Common.GeneralObservation, Content = "Patient standing, observed from front, side and back" },
            new TestItem { Id = 10, Order = 10, Category = Common.GeneralObservation, Content = "Comments on posture and habitus" },
            new TestItem { Id = 11, Order = 11, Category = Common.GeneralObservation, Content = "Comments on joints, muscles, skin" },
            new TestItem { Id = 12, Order = 12, Category = Common.GeneralObservation, Content = "Comments on limb and spine alignment" },

            new TestItem { Id = 13, Order = 13, Category = Common.Gait, Content = "Observes patient walking, turning and returning" },
            new TestItem { Id = 14, Order = 14, Category = Common.Gait, Content = "Walking on tip toes" },
            new TestItem { Id = 15, Order = 15, Category = Common.Gait, Content = "Walking on heels" },
            new TestItem { Id = 16, Order = 16, Category = Common.Gait, Content = "Comments on gait" },

            new TestItem { Id = 17, Order = 17, Category = Common.Arms, Content = "Hands out in front, palms down, fingers outstretched" },
            new TestItem { Id = 18, Order = 18, Category = Common.Arms, Content = "Hands supine and make a fist" },
            new TestItem { Id = 19, Order = 19, Category = Common.Arms, Content = "Each finger in turn to touch thumb" },
            new TestItem { Id = 20, Order = 20, Category = Common.Arms, Content = "Squeeze metacarpophalangeal joints (checks for discomfort)" },
            new TestItem { Id = 21, Order = 21, Category = Common.Arms, Content = "Hands and wrists palm to palm" },
            new TestItem { Id = 22, Order = 22, Category = Common.Arms, Content = "Hands back to back / wrists flexed" },
            new TestItem { Id = 23, Order = 23, Category = Common.Arms, Content = "Reach up" },
            new TestItem { Id = 25, Order = 25, Category = Common.Arms, Content = "Hands behind head" },
            new TestItem { Id = 26, Order = 26, Category = Common.Arms, Content = "Comments on movements" },
            new TestItem { Id = 27, Order = 27, Category = Common.Arms, Content = "Comments on symmetry" },

            new TestItem { Id = 28, Order = 28, Category = Common.Legs, Content = "Patient lies supine" },
            new TestItem { Id = 29, Order = 29, Category = Common.Legs, Content = "Comments on muscle bulk, leg alignment, symmetry " },
            new TestItem { Id = 30, Order = 30, Category = Common.Legs, Content = "Comments on appearance of soles of feet" },
            new TestItem { Id = 31, Order = 31, Category = Common.Legs, Content = "Feel for effusion at knee" },
            new TestItem { Id = 32, Order = 32, Category = Common.Legs, Content = "Fully flex and extend knee (active)" },
            new TestItem { Id = 33, Order = 33, Category = Common.Legs, Content = "Flex and extend knee (passive) and feel for crepitus" },
            new TestItem { Id = 34, Order = 34, Category = Common.Legs, Content = "Hip and knee flexed to 90 degrees" },
            new TestItem { Id = 35, Order = 35, Category = Common.Legs, Content = "Internal rotation of hip" },
            new TestItem { Id = 36, Order = 36, Category = Common.Legs, Content = "Comments on appearance and movements" },

            new TestItem { Id = 37, Order = 37, Category = Common.Spine, Content = "Patient standing, observed from back and side" },
            new TestItem { Id = 38, Order = 38, Category = Common.Spine, Content = "Comments on curvature of spine" },
            new TestItem { Id = 39, Order = 39, Category = Common.Spine, Content = "Look at the ceiling" },
            new TestItem { Id = 40, Order = 40, Category = Common.Spine, Content = "Place each ear to shoulder" },
            new TestItem { Id = 41, Order = 41, Category = Common.Spine, Content = "Bend to touch their toes" },
            new TestItem { Id = 42, Order = 42, Category = Common.Spine, Content = "Open mouth wide / 3 fingers vertically in mouth" },

            new TestItem { Id = 43, Order = 43, Category = Common.CompletingAssessment, Content = "Thanks child / parent / carer" },
            new TestItem { Id = 44, Order = 44, Category = Common.CompletingAssessment, Content = "Washes hands" },
            new TestItem { Id = 45, Order = 45, Category = Common.CompletingAssessment, Content = "Summarises findings" },
            new TestItem { Id = 46, Order = 46, Category = Common.CompletingAssessment, Content = "Suggests logical explanation of findings" },
            new TestItem { Id = 47, Order = 47, Category = Common.CompletingAssessment, Content = "Suggests further joint assessment (refers to pREMS)" },
            new TestItem { Id = 48, Order = 48, Category = Common.CompletingAssessment, Content = "Suggests further assessment / investigations" },

            new TestItem { Id = 49, Order = 49, Category = Common.GenericSkills, Content = "pGALS instructions - age appropriate language without jargon" },
            new TestItem { Id = 50, Order = 50, Category = Common.GenericSkills, Content = "Considerate manner, appropriate eye contact, not rough" },
            new TestItem { Id = 51, Order = 51, Category = Common.GenericSkills, Content = "Systematic and fluent manner" }

        };

    }

}
