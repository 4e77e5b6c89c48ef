/*
 * Builds the fixed content of a seventeen-step musculoskeletal screening walkthrough in memory and
 * returns it as a list of step records. Each step carries an identifier, a heading, a one-line
 * description, a category value from Common, a main image file name, a display order and a list of
 * titled sections. Each section is built from its heading and a null second argument, and an
 * object initializer then fills it with entries. By position, an entry holds text, an image file
 * name and a web link, and any of the three may be null. All values are literals, and the one
 * property builds a fresh copy on each read.
 */
using System.Collections.Generic;
using pGALS.App.Resource.Poco;

namespace pGALS.App.Resource.InitialData
{
    /// <summary>
    /// Has no fields and no declared constructor, so the default parameterless one is used. Nothing
    /// is stored on an instance, so any two instances produce identical data and can be used
    /// interchangeably.
    /// </summary>
    public class StepItemData
    {
        /// <summary>
        /// The "=&gt;" makes this an expression-bodied property, so the whole initializer runs
        /// again on every read. Each access allocates 17 new step objects along with all their
        /// section and entry lists. Two reads return separate lists, and adding, removing or
        /// editing entries in one does not affect the other or any later read. A caller that
        /// changes the data must keep its own reference. The collection initializer adds items in
        /// the order written, so index 0 holds Id 1 and index 16 holds Id 17.
        /// </summary>
        public List<StepItem> Get => new List<StepItem>
        {
        new StepItem
        {
        // Every step sets the same seven properties. Id and Order both run from 1 to 17 and match
        // in each entry, so list position, Id and Order agree. A step inserted mid-list keeps that
        // agreement only if the later values are shifted by hand. Titles repeat: six steps use
        // "Observe Hands" and two use "Observe Arms", so Title alone does not identify a step but
        // Id does. Categories are contiguous: GeneralObservation is step 1, Gait step 2, Arms
        // steps 3 to 10, Legs 11 to 13 and Spine 14 to 17. This main image is reused as step 14's
        // main image.
        Id = 1,
        Title = @"General Observation",
        Description = @"Observe the standing child from front, side and back",
        Category = Common.GeneralObservation,
        ImageName = @"spine_stand_straight_and_tall.jpg",
        Order =1,
        Contents = new List<StepItemContent>
        {
        new StepItemContent(@"Screening Manoeuvres", null)
        {
        // The Content list is assigned in the object initializer, which runs after the constructor
        // taking the heading and null. Every step lists its sections in one order: Screening
        // Manoeuvres, What is being Assessed?, Some Abnormalities, More Information. Screening and
        // assessment entries are text only, with null image and link. Step 1 has one screening
        // entry and three assessed points. It also has four numbered abnormalities, each paired
        // with an image, and the second image is shared with step 11. Two references close the
        // step, each holding text and a link with a null image.
        Content = new List<StepItemSubContent>
        {
        new StepItemSubContent(@"'Stand up straight'", null, null)
        }
        },
        new StepItemContent(@"What is being Assessed?", null)
        {
        Content = new List<StepItemSubContent>
        {
        new StepItemSubContent(@"General posture", null, null),
        new StepItemSubContent(@"Leg alignment", null, null),
        new StepItemSubContent(@"Body habitus (proportions)", null, null)
        }
        },
        new StepItemContent(@"Some Abnormalities", null)
        {
        Content = new List<StepItemSubContent>
        {
        new StepItemSubContent(@"1. Joint contractures – hips, knee, elbows", @"general_joint_contractures_abnormality.jpg", null),
        new StepItemSubContent(@"2. Leg alignment – valgus left lower leg due to long standing arthritis of the left knee", @"legs_swollen_left_knee_abnormality.jpg", null),
        new StepItemSubContent(@"3. Severe varus lower legs 'bow legs' due to osteomalacia 'rickets'", @"general_bow_legs_abnormality.jpg", null),
        new StepItemSubContent(@"4. Hypermobility – hyperextension at knees and flat feet", @"general_hypermobility_abnormality.jpg", null)
        }
        },
        new StepItemContent(@"More Information", null)
        {
        Content = new List<StepItemSubContent>
        {
        new StepItemSubContent(@"Normal lower limb development and leg alignment", null, @"http://www.pmmonline.org/doctor/approach-to-clinical-assessment/normal-variants/lower-limb"),
        new StepItemSubContent(@"Hypermobility syndromes ", null, @"http://www.pmmonline.org/doctor/approach-to-clinical-assessment/normal-variants/hypermobility")
        }
        },
        },
        },
        new StepItem
        {
        Id = 2,
        Title = @"Observe Child Walking",
        Description = @"Walking on tip toes, then on heels",
        Category = Common.Gait,
        ImageName = @"gait_tip_toe_walking.jpg",
        Order = 2,
        Contents = new List<StepItemContent>
        {
        new StepItemContent(@"Screening Manoeuvres", null)
        {
        // Step 2's screening list holds three spoken prompts, then a fourth entry with null text
        // where only the second argument is set. That entry adds a separate image file beside the
        // step's main image. The abnormalities list has the same image-only shape in its second
        // entry. The leading numbers live inside the strings, so the visible sequence runs 1,
        // image, 2, 3, 4. Inserting an entry means renumbering the later strings by hand. The step
        // ends with three linked references.
        Content = new List<StepItemSubContent>
        {
        new StepItemSubContent(@"'walk, turn around and come back'", null, null),
        new StepItemSubContent(@"'walk on your tip toes'", null, null),
        new StepItemSubContent(@"'walk on your heels'", null, null),
        new StepItemSubContent(null, @"gait_heel_walking.jpg", null)
        }
        },
        new StepItemContent(@"What is being Assessed?", null)
        {
        Content = new List<StepItemSubContent>
        {
        new StepItemSubContent(@"Gait cycle and general coordination (appropriate for child’s age)", null, null),
        new StepItemSubContent(@"Foot posture (check alignment and arches)", null, null),
        new StepItemSubContent(@"Ankle, subtalar, mid-tarsal and small joints of feet", null, null)
        }
        },
        new StepItemContent(@"Some Abnormalities", null)
        {
        Content = new List<StepItemSubContent>
        {
        new StepItemSubContent(@"1. Flat feet - normal in young children - the medial longitudinal arch appears on tip toe", @"gait_observe_walking_abnormailty_1.jpg", null),
        new StepItemSubContent(null, @"gait_observe_walking_abnormailty_2.jpg", null),
        new StepItemSubContent(@"2. Swollen toe due to dactylitis in psoriatic arthritis - check nails for pitting", @"gait_observe_walking_abnormailty_3.jpg", null),
        new StepItemSubContent(@"3. Nail pitting (psoriasis)", @"gait_observe_walking_abnormailty_4.jpg", null),
        new StepItemSubContent(@"4. Swollen ankle (right) – ankles are best observed from behind. The calf muscle wasting suggests chronicity", @"gait_observe_walking_abnormailty_5.jpg", null)
        }
        },
        new StepItemContent(@"More Information", null)
        {
        Content = new List<StepItemSubContent>
        {
        new StepItemSubContent(@"Flat feet", null, @"http://www.pmmonline.org/page.aspx?id=352"),
        new StepItemSubContent(@"JIA subtypes", null, @"http://www.pmmonline.org/page.aspx?id=547"),
        new StepItemSubContent(@"Gait cycle and motor milestones", null, @"http://www.pmmonline.org/page.aspx?id=753")
        }
        },
        },
        },
        new StepItem
        {
        Id = 3,
        Title = @"Observe Hands",
        Description = @"Straight",
        Category = Common.Arms,
        ImageName = @"arms_observe_hand_straight.jpg",
        Order = 3,
        Contents = new List<StepItemContent>
        {
        new StepItemContent(@"Screening Manoeuvres", null)
        {
        // Step 3 opens the Arms group, which runs through step 10. It has one spoken prompt, five
        // assessed points and three numbered abnormalities, each with an image. The first image
        // file is also used in step 7 and the second in step 4, so renaming either file means
        // changing both places. Quoted prompts keep their single quotes as literal characters in
        // the verbatim string. The dash characters in these strings are stored as-is, so the
        // source must stay in an encoding that can represent them.
        Content = new List<StepItemSubContent>
        {
        new StepItemSubContent(@"'Hold your hands out straight in front of you'", null, null)
        }
        },
        new StepItemContent(@"What is being Assessed?", null)
        {
        Content = new List<StepItemSubContent>
        {
        new StepItemSubContent(@"Observation (skin, joints, muscles)", null, null),
        new StepItemSubContent(@"Extension of small joints of fingers", null, null),
        new StepItemSubContent(@"Wrist extension", null, null),
        new StepItemSubContent(@"Forward flexion of shoulders", null, null),
        new StepItemSubContent(@"Elbow extension", null, null)
        }
        },
        new StepItemContent(@"Some Abnormalities", null)
        {
        Content = new List<StepItemSubContent>
        {
        new StepItemSubContent(@"1. Swollen and deformed wrists, small joints of fingers due to Juvenile Idiopathic Arthritis (JIA). The pattern of joint involvement varies with JIA subtype.", @"arms_swollen_small_joints_abnormality.jpg", null),
        new StepItemSubContent(@"2. Nail changes of psoriasis –check for skin plaques (check natal cleft) and scalp psoriasis", @"arms_observe_hands_psoriasis_abnormailty.jpg", null),
        new StepItemSubContent(@"3. Single swollen small joint (ring finger proximal interphalangeal joint) – check for red flags (infection)", @"arms_observe_hands_swollen_joint_abnormality.jpg", null)
        }
        },
        new StepItemContent(@"More Information", null)
        {
        Content = new List<StepItemSubContent>
        {
        new StepItemSubContent(@"Paediatric Regional Examination of the Musculoskeletal System - pREMS ", null, @"http://www.pmmonline.org/page.aspx?id=343"),
        new StepItemSubContent(@"Swollen joints", null, @"http://www.pmmonline.org/doctor/child-with-a-swollen-joint"),
        new StepItemSubContent(@"Juvenile Idiopathic Arthritis subtypes", null, @"http://www.pmmonline.org/doctor/child-with-a-swollen-joint/jia-classification")
        }
        },
        },
        },
        new StepItem
        {
        Id = 4,
        Title = @"Observe Hands",
        Description = @"Fist",
        Category = Common.Arms,
        ImageName = @"arms_observe_hand_make_a_fist.jpg",
        Order = 4,
        Contents = new List<StepItemContent>
        {
        new StepItemContent(@"Screening Manoeuvres", null)
        {
        // Step 4 shares its Title with steps 3, 5, 6, 7 and 10; only Description, Id and Order
        // differ among them. Its abnormalities begin with an unnumbered, image-free note ahead of
        // numbered items 1 to 3, which all have images. The numbering in the strings is therefore
        // not tied to list position: index 1 carries "1.". Steps 5, 6 and 10 build this
        // three-entry reference list again as separate string and object instances. Editing one
        // copy leaves the others unchanged.
        Content = new List<StepItemSubContent>
        {
        new StepItemSubContent(@"'Turn your hands over and make a fist'", null, null)
        }
        },
        new StepItemContent(@"What is being Assessed?", null)
        {
        Content = new List<StepItemSubContent>
        {
        new StepItemSubContent(@"Wrist supination", null, null),
        new StepItemSubContent(@"Elbow supination", null, null),
        new StepItemSubContent(@"Flexion of small joints of fingers", null, null),
        new StepItemSubContent(@"Check for symmetry of movement", null, null)
        }
        },
        new StepItemContent(@"Some Abnormalities", null)
        {
        Content = new List<StepItemSubContent>
        {
        new StepItemSubContent(@"Check for symmetry as the pattern of involvement varies with subtype of Juvenile Idiopathic Arthritis (JIA)", null, null),
        new StepItemSubContent(@"1. Restricted movement of left ring finger distal interphalangeal joint (check for psoriasis [nails])", @"arms_observe_hands_restricted_left_ring_finger_movement_abnormality.jpg", null),
        new StepItemSubContent(@"2. Psoriasis (nail pitting)", @"arms_observe_hands_psoriasis_abnormailty.jpg", null),
        new StepItemSubContent(@"3. Restricted full supination of left wrist (due to wrist joint disease) – check elbow movement", @"arms_observe_hands_joint_disease_abnormality.jpg", null)
        }
        },
        new StepItemContent(@"More Information", null)
        {
        Content = new List<StepItemSubContent>
        {
        new StepItemSubContent(@"Paediatric Regional Examination of the Musculoskeletal System - pREMS ", null, @"http://www.pmmonline.org/page.aspx?id=343"),
        new StepItemSubContent(@"Swollen joints", null, @"http://www.pmmonline.org/doctor/child-with-a-swollen-joint"),
        new StepItemSubContent(@"Joint contractures", null, @"http://www.pmmonline.org/page.aspx?id=599")
        }
        },
        },
        },
        new StepItem
        {
        Id = 5,
        Title = @"Observe Hands",
        Description = @"Index finger to thumb",
        Category = Common.Arms,
        ImageName = @"arms_observe_hand_index_finger_to_thumb.jpg",
        Order = 5,
        Contents = new List<StepItemContent>
        {
        new StepItemContent(@"Screening Manoeuvres", null)
        {
        // Step 5 has one spoken prompt and four assessed points. Its abnormalities section holds a
        // single unnumbered entry whose image and link are both null. Step 6 repeats that note
        // word for word as its own literal, and the reference list repeats step 4's three entries.
        Content = new List<StepItemSubContent>
        {
        new StepItemSubContent(@"'Pinch your index finger and thumb together'", null, null)
        }
        },
        new StepItemContent(@"What is being Assessed?", null)
        {
        Content = new List<StepItemSubContent>
        {
        new StepItemSubContent(@"Manual dexterity (with regard to child’s age)", null, null),
        new StepItemSubContent(@"Coordination of small joints of fingers and thumbs", null, null),
        new StepItemSubContent(@"Functional key grip", null, null),
        new StepItemSubContent(@"Check for non-verbal signs of discomfort", null, null)
        }
        },
        new StepItemContent(@"Some Abnormalities", null)
        {
        Content = new List<StepItemSubContent>
        {
        new StepItemSubContent(@"Difficulties in manual dexterity can result from active inflammatory joint disease or joint contractures", null, null)
        }
        },
        new StepItemContent(@"More Information", null)
        {
        Content = new List<StepItemSubContent>
        {
        new StepItemSubContent(@"Paediatric Regional Examination of the Musculoskeletal System - pREMS ", null, @"http://www.pmmonline.org/page.aspx?id=343"),
        new StepItemSubContent(@"Swollen joints", null, @"http://www.pmmonline.org/doctor/child-with-a-swollen-joint"),
        new StepItemSubContent(@"Joint contractures", null, @"http://www.pmmonline.org/page.aspx?id=599")
        }
        },
        },
        },
        new StepItem
        {
        Id = 6,
        Title = @"Observe Hands",
        Description = @"Touch finger tips",
        Category = Common.Arms,
        ImageName = @"arms_observe_hand_touch_finger_tips.jpg",
        Order = 6,
        Contents = new List<StepItemContent>
        {
        new StepItemContent(@"Screening Manoeuvres", null)
        {
        // Step 6 follows step 5's layout: one prompt, five assessed points, one unnumbered
        // text-only abnormality note and the same three references. Its last three assessed points
        // match entries in step 3. Each step builds its own objects, so a wording change wanted in
        // all of these steps has to be made in each literal separately.
        Content = new List<StepItemSubContent>
        {
        new StepItemSubContent(@"'Touch the tips of your fingers'", null, null)
        }
        },
        new StepItemContent(@"What is being Assessed?", null)
        {
        Content = new List<StepItemSubContent>
        {
        new StepItemSubContent(@"Manual dexterity (in context of child’s age)", null, null),
        new StepItemSubContent(@"Coordination of small joints of fingers and thumbs", null, null),
        new StepItemSubContent(@"Wrist extension", null, null),
        new StepItemSubContent(@"Forward flexion of shoulders", null, null),
        new StepItemSubContent(@"Elbow extension", null, null)
        }
        },
        new StepItemContent(@"Some Abnormalities", null)
        {
        Content = new List<StepItemSubContent>
        {
        new StepItemSubContent(@"Difficulties in manual dexterity can result from active inflammatory joint disease or joint contractures", null, null)
        }
        },
        new StepItemContent(@"More Information", null)
        {
        Content = new List<StepItemSubContent>
        {
        new StepItemSubContent(@"Paediatric Regional Examination of the Musculoskeletal System - pREMS ", null, @"http://www.pmmonline.org/page.aspx?id=343"),
        new StepItemSubContent(@"Swollen joints", null, @"http://www.pmmonline.org/doctor/child-with-a-swollen-joint"),
        new StepItemSubContent(@"Joint contractures", null, @"http://www.pmmonline.org/page.aspx?id=599")
        }
        },
        },
        },
        new StepItem
        {
        Id = 7,
        Title = @"Observe Hands",
        Description = @"Squeeze the metacarpo-phalangeal joints for tenderness",
        Category = Common.Arms,
        ImageName = @"arms_squeeze_joints_for_tenderness.jpg",
        Order = 7,
        Contents = new List<StepItemContent>
        {
        new StepItemContent(@"Screening Manoeuvres", null) {
        // Step 7's screening entry is an unquoted examiner action whose text equals the step's
        // Description. Elsewhere, quoted entries hold spoken prompts, and steps 11, 13 and 14 also
        // carry unquoted examiner instructions. The step has three assessed points, one numbered
        // abnormality using the same image file as step 3, and two references. The section's
        // opening brace sits on the heading line, which is layout only and builds the same object.
        Content = new List<StepItemSubContent>
        {
        new StepItemSubContent(@"Squeeze the metacarpo-phalangeal joints for tenderness", null, null)
        }
        },
        new StepItemContent(@"What is being Assessed?", null)
        {
        Content = new List<StepItemSubContent>
        {
        new StepItemSubContent(@"Metacarpophalangeal joints (tenderness suggests active arthritis)", null, null),
        new StepItemSubContent(@"Check for symmetry", null, null),
        new StepItemSubContent(@"Check for non verbal signs of discomfort", null, null)
        }
        },
        new StepItemContent(@"Some Abnormalities", null)
        {
        Content = new List<StepItemSubContent>
        {
        new StepItemSubContent(@"1. Swollen small joints of the hands and wrists with Juvenile Idiopathic Arthritis (polyarticular pattern)", @"arms_swollen_small_joints_abnormality.jpg", null)
        }
        },
        new StepItemContent(@"More Information", null)
        {
        Content = new List<StepItemSubContent>
        {
        new StepItemSubContent(@"Paediatric Regional Examination of the Musculoskeletal System - pREMS", null, @"http://www.pmmonline.org/page.aspx?id=343"),
        new StepItemSubContent(@"Swollen joints", null, @"http://www.pmmonline.org/doctor/child-with-a-swollen-joint")
        }
        },
        },
        },
        new StepItem
        {
        Id = 8,
        Title = @"Observe Arms",
        Description = @"Hands behind neck",
        Category = Common.Arms,
        ImageName = @"arms_hands_behind_neck.jpg",
        Order = 8,
        Contents = new List<StepItemContent>
        {
        new StepItemContent(@"Screening Manoeuvres", null)
        {
        // Step 8 is the only step with three sections. Its Contents list goes straight from the
        // assessment points to More Information, with no "Some Abnormalities" heading. A fixed
        // count of four sections, or a fixed index per heading, does not hold here. Its seven
        // assessed points tie with step 9 for the longest assessment list. The trailing comma
        // after the last reference is allowed by C# collection initializers and adds no entry.
        Content = new List<StepItemSubContent>
        {
        new StepItemSubContent(@"'Put your hands behind your neck'", null, null)
        }
        },
        new StepItemContent(@"What is being Assessed?", null)
        {
        Content = new List<StepItemSubContent>
        {
        new StepItemSubContent(@"Shoulder abduction", null, null),
        new StepItemSubContent(@"External rotation of shoulders", null, null),
        new StepItemSubContent(@"Elbow flexion", null, null),
        new StepItemSubContent(@"Check that elbows are back as much as possible", null, null),
        new StepItemSubContent(@"Check for range of movement and symmetry", null, null),
        new StepItemSubContent(@"Restriction of range suggests joint disease ", null, null),
        new StepItemSubContent(@"Excessive movement suggests hypermobility", null, null)
        }
        },
        new StepItemContent(@"More Information", null)
        {
        Content = new List<StepItemSubContent>
        {
        new StepItemSubContent(@"Paediatric Regional Examination of the Musculoskeletal System - pREMS ", null, @"http://www.pmmonline.org/page.aspx?id=343"),
        new StepItemSubContent(@"Hypermobility", null, @"http://www.pmmonline.org/doctor/approach-to-clinical-assessment/normal-variants/hypermobility"),
        }
        }
        }
        },
        new StepItem
        {
        Id = 9,
        Title = @"Observe Arms",
        Description = @"Reach for ceiling",
        Category = Common.Arms,
        ImageName = @"arms_reach_up.jpg",
        Order = 9,
        Contents = new List<StepItemContent>
        {
         new StepItemContent(@"Screening Manoeuvres", null)
         {
         // Step 9 has three spoken prompts plus an image-only fourth entry, with null text, naming
         // an image file separate from the step's main image. It also has seven assessed points,
         // one numbered abnormality with an image and two references. The last assessment point
         // and the hypermobility reference use the same wording as step 8 but are separate
         // literals. The extra one-space indentation in this block is layout only.
         Content = new List<StepItemSubContent>
         {
         new StepItemSubContent(@"'Reach up'", null, null),
         new StepItemSubContent(@"'Touch the sky'", null, null),
         new StepItemSubContent(@"'Look at ceiling'", null, null),
         new StepItemSubContent(null, @"arms_look_at_ceiling.jpg", null)
         }
         },
         new StepItemContent(@"What is being Assessed?", null)
         {
         Content = new List<StepItemSubContent>
         {
         new StepItemSubContent(@"Elbow extension", null, null),
         new StepItemSubContent(@"Wrist extension", null, null),
         new StepItemSubContent(@"Shoulder abduction", null, null),
         new StepItemSubContent(@"Neck extension ('look at the ceiling' – may be done as part of spine assessment", null, null),
         new StepItemSubContent(@"Check patient reaches up as far as they can with arms straight", null, null),
         new StepItemSubContent(@"Check for movement and symmetry– restriction of movement can indicate joint disease", null, null),
         new StepItemSubContent(@"Excessive movement suggests hypermobility", null, null)
         }
         },
         new StepItemContent(@"Some Abnormalities", null)
         {
         Content = new List<StepItemSubContent>
         {
         new StepItemSubContent(@"1. Symmetrical hyperextension at the elbows with hypermobility. Check for hypermobility elsewhere", @"arms_symmetrical_hyperextension_abnormality.jpg", null)
         }
         },
         new StepItemContent(@"More Information", null)
         {
         Content = new List<StepItemSubContent>
         {
         new StepItemSubContent(@"Paediatric Regional Examination of the Musculoskeletal System - pREMS", null, @"http://www.pmmonline.org/page.aspx?id=343"),
         new StepItemSubContent(@"Hypermobility", null, @"http://www.pmmonline.org/doctor/approach-to-clinical-assessment/normal-variants/hypermobility")
         }
         }
         }
        },
        new StepItem
        {
        Id = 10,
        Title = @"Observe Hands",
        Description = @"Back to back, palm to palm",
        Category = Common.Arms,
        ImageName = @"arms_observe_hand_palm_to_palm.jpg",
        Order = 10,
        Contents = new List<StepItemContent>
        {
        new StepItemContent(@"Screening Manoeuvres", null)
        {
        // Step 10's screening list has two prompts followed by two image-only entries. The first
        // of these names the same file as the step's ImageName, so that picture is referenced
        // twice and a rename has to touch both places. The step also has six assessed points, one
        // numbered abnormality with an image, and the same three references as steps 4 to 6. This
        // is the last Arms step; step 11 starts the Legs group.
        Content = new List<StepItemSubContent>
        {
        new StepItemSubContent(@"'Put your hands together palm to palm'", null, null),
        new StepItemSubContent(@"'Put your hands together back to back'", null, null),
        new StepItemSubContent(null, @"arms_observe_hand_palm_to_palm.jpg", null),
        new StepItemSubContent(null, @"arms_observe_hand_back_to_back.jpg", null)
        }
        },
        new StepItemContent(@"What is being Assessed?", null)
        {
        Content = new List<StepItemSubContent>
        {
        new StepItemSubContent(@"Extension of small joints of fingers  ", null, null),
        new StepItemSubContent(@"Wrist extension", null, null),
        new StepItemSubContent(@"Palm to palm – ensure wrists are at full extension, fingers straight and pointing upwards", null, null),
        new StepItemSubContent(@"Hands back to back – check wrists are in full flexion, fingers straight and pointing downwards", null, null),
        new StepItemSubContent(@"Check for symmetry and range of movement", null, null),
        new StepItemSubContent(@"Check skin (psoriasis at elbows)", null, null)
        }
        },
        new StepItemContent(@"Some Abnormalities", null)
        {
        Content = new List<StepItemSubContent>
        {
        new StepItemSubContent(@"1. Restricted swollen wrists and full extension of fingers in inflammatory joint disease. Similar changes may be observed with joint contractures", @"arms_inflamatory_joint_disease_abnormality.jpg", null)
        }
        },
        new StepItemContent(@"More Information", null)
        {
        Content = new List<StepItemSubContent>
        {
        new StepItemSubContent(@"Paediatric Regional Examination of the Musculoskeletal System - pREMS ", null, @"http://www.pmmonline.org/page.aspx?id=343"),
        new StepItemSubContent(@"Swollen joints", null, @"http://www.pmmonline.org/doctor/child-with-a-swollen-joint"),
        new StepItemSubContent(@"Joint contractures", null, @"http://www.pmmonline.org/page.aspx?id=599")
        }
        },
        },
        },
        new StepItem
        {
        Id = 11,
        Title = @"Observe Legs",
        Description = @"Patella Tap",
        Category = Common.Legs,
        ImageName = @"legs_knee_examination_effusion.jpg",
        Order = 11,
        Contents = new List<StepItemContent>
        {
        new StepItemContent(@"Screening Manoeuvres", null)
        {
        // Step 11 opens the Legs group, which runs through step 13. It has one unquoted examiner
        // instruction and five assessed points. Its two numbered abnormalities have images: the
        // first recurs in step 12 and the second in step 1. Its six references tie with step 15
        // for the longest reference list, and each holds text plus a link with a null image.
        Content = new List<StepItemSubContent>
        {
        new StepItemSubContent(@"Feel for effusion at the knee", null, null)
        }
        },
        new StepItemContent(@"What is being Assessed?", null)
        {
        Content = new List<StepItemSubContent>
        {
        new StepItemSubContent(@"Feel for knee effusion (patella tap or cross fluctuation). A small effusion may be missed by patella tap alone. It is important to press on the thigh to move any fluid into the knee joint from the suprapatellar pouch", null, null),
        new StepItemSubContent(@"Check leg alignment with legs outstretched", null, null),
        new StepItemSubContent(@"Check for thigh muscle wasting", null, null),
        new StepItemSubContent(@"Check soles of feet", null, null),
        new StepItemSubContent(@"Check for psoriasis (skin, nails), bruising pattern (consider red flags), scars (consider hypermobility syndromes)", null, null)
        }
        },
        new StepItemContent(@"Some Abnormalities", null)
        {
        Content = new List<StepItemSubContent>
        {
        new StepItemSubContent(@"1. Swollen right knee – the effusion is more obvious above the patella or laterally. Thigh muscle wasting suggest chronicity", @"legs_swollen_right_knee_abnormality.jpg", null),
        new StepItemSubContent(@"2. Swollen (left) knee, leg length inequality and valgus deformity in untreated Juvenile Idiopathic Arthritis ", @"legs_swollen_left_knee_abnormality.jpg", null)
        }
        },
        new StepItemContent(@"More Information", null)
        {
        Content = new List<StepItemSubContent>
        {
        new StepItemSubContent(@"Knee examination and techniques to detect knee effusion", null, @"http://www.pmmonline.org/doctor/joint-pain-by-site/knee-pain"),
        new StepItemSubContent(@"Paediatric Regional Examination of the Musculoskeletal System - pREMS ", null, @"http://www.pmmonline.org/page.aspx?id=343"),
        new StepItemSubContent(@"JIA subtypes", null, @"http://www.pmmonline.org/page.aspx?id=547"),
        new StepItemSubContent(@"Impact of delayed diagnosis of Juvenile Idiopathic Arthritis", null, @"http://www.pmmonline.org/doctor/child-with-a-swollen-joint/management-of-jia/before-and-after-treatment"),
        new StepItemSubContent(@"Red flags", null, @"http://www.pmmonline.org/page.aspx?id=341"),
        new StepItemSubContent(@"Hypermobility", null, @"http://www.pmmonline.org/doctor/approach-to-clinical-assessment/normal-variants/hypermobility")
        }
        },
        },
        },
        new StepItem
        {
        Id = 12,
        Title = @"Knee Examination",
        Description = @"Knee bend",
        Category = Common.Legs,
        ImageName = @"legs_knee_examination_knee_eflexion.jpg",
        Order = 12,
        Contents = new List<StepItemContent>
        {
        new StepItemContent(@"Screening Manoeuvres", null)
        {
        // Step 12 puts three unnumbered, image-free notes ahead of numbered abnormalities 1 to 3,
        // giving six entries in which "1." sits at index 3. Counting numbered findings therefore
        // means reading the strings, not the list length. The first numbered image is also step
        // 11's first abnormality image. One prompt, three assessed points and three references
        // complete the step.
        Content = new List<StepItemSubContent>
        {
        new StepItemSubContent(@"'Try to touch your bottom with your heel'", null, null)
        }
        },
        new StepItemContent(@"What is being Assessed?", null)
        {
        Content = new List<StepItemSubContent>
        {
        new StepItemSubContent(@"Knee flexion and extension", null, null),
        new StepItemSubContent(@"Active knee flexion (test one at a time) and compare side for range of movement for degree of flexion and then leg in full extension", null, null),
        new StepItemSubContent(@"Then perform passive flexion of the knee (test one at a time) with observer hand on knee (check for crepitus under patella) and then leg in full extension ", null, null)
        }
        },
        new StepItemContent(@"Some Abnormalities", null)
        {
        Content = new List<StepItemSubContent>
        {
        new StepItemSubContent(@"Crepitus may be felt with anterior knee pain", null, null),
        new StepItemSubContent(@"Restricted flexion suggests knee pathology (mechanical or inflammatory", null, null),
        new StepItemSubContent(@"Limited passive hyperextension may be present with inflammatory arthritis (even when disease is inactive)", null, null),
        new StepItemSubContent(@"1. Swollen (right) knee often results in limited flexion (and extension)", @"legs_swollen_right_knee_abnormality.jpg", null),
        new StepItemSubContent(@"2. Flexion contracture of (left) knee; may be due to previous inflammatory arthritis, or a longer (left) leg or following trauma", @"legs_flexion_contracture_abnormality.jpg", null),
        new StepItemSubContent(@"3. Valgus 'knock knee' deformity of the lower legs, quadriceps wasting and swollen knees and ankles with forefoot deformity due to untreated polyarticular Juvenile Idiopathic Arthritis", @"legs_valgus_abnormality.jpg", null)
        }
        },
        new StepItemContent(@"More Information", null)
        {
        Content = new List<StepItemSubContent>
        {
        new StepItemSubContent(@"Knee pain", null, @"http://www.pmmonline.org/doctor/joint-pain-by-site/knee-pain"),
        new StepItemSubContent(@"The impact of delay to treatment in inflammatory joint disease", null, @"http://www.pmmonline.org/doctor/child-with-a-swollen-joint/management-of-jia/before-and-after-treatment"),
        new StepItemSubContent(@"Paediatric Regional Examination of the Musculoskeletal System - pREMS ", null, @"http://www.pmmonline.org/page.aspx?id=343")
        }
        },
        },
        },
        new StepItem
        {
        Id = 13,
        Title = @"Observe Hip",
        Description = @"Passive movement of hip",
        Category = Common.Legs,
        ImageName = @"legs_passive_movement_of_hip.jpg",
        Order = 13,
        Contents = new List<StepItemContent>
        {
        new StepItemContent(@"Screening Manoeuvres", null)
        {
        // Step 13 closes the Legs group. Its screening entry is an unquoted examiner instruction
        // containing a degree sign, stored directly in the verbatim literal. Only the first of its
        // three numbered abnormalities carries an image; items 2 and 3 are text only, so a
        // numbered entry does not imply a picture. The step also has three assessed points and
        // three references.
        Content = new List<StepItemSubContent>
        {
        new StepItemSubContent(@"Knee flexed to 90°, and internal rotation of hip", null, null)
        }
        },
        new StepItemContent(@"What is being Assessed?", null)
        {
        Content = new List<StepItemSubContent>
        {
        new StepItemSubContent(@"Hip flexion", null, null),
        new StepItemSubContent(@"Internal rotation of hip – often the first movement to be reduced with hip pathology", null, null),
        new StepItemSubContent(@"Then perform passive flexion of the knee (test one at a time) with observer hand on knee (check for crepitus under patella) and then leg in full extension ", null, null)
        }
        },
        new StepItemContent(@"Some Abnormalities", null)
        {
        Content = new List<StepItemSubContent>
        {
        new StepItemSubContent(@"1. Shortened (right) leg due to (right) hip disease", @"legs_shortened_right_leg_abnormality.jpg", null),
        new StepItemSubContent(@"2. Orthopaedic conditions to consider vary by age – e.g Legg-Calve-Perthes in young school age children, Slipped Capital Femoral Epiphysis in older children and Developmental Dysplasia in the preschool child / toddler", null, null),
        new StepItemSubContent(@"3. Hip pathology may present with referred pain – thigh or knee pain", null, null)
        }
        },
        new StepItemContent(@"More Information", null)
        {
        Content = new List<StepItemSubContent>
        {
        new StepItemSubContent(@"Hip disorders", null, @"http://www.pmmonline.org/page.aspx?id=392"),
        new StepItemSubContent(@"Hip pain", null, @"http://www.pmmonline.org/doctor/joint-pain-by-site/hip-pain"),
        new StepItemSubContent(@"Paediatric Regional Examination of the Musculoskeletal System - pREMS ", null, @"http://www.pmmonline.org/page.aspx?id=343")
        }
        },
        },
        },
        new StepItem
        {
        Id = 14,
        Title = @"Observe Patient Standing",
        Description = @"Stand straight and tall",
        Category = Common.Spine,
        ImageName = @"spine_stand_straight_and_tall.jpg",
        Order = 14,
        Contents = new List<StepItemContent>
        {
        new StepItemContent(@"Screening Manoeuvres", null)
        {
        // Step 14 starts the Spine group, which runs through step 17, and reuses step 1's main
        // image. Its two screening entries are a spoken prompt and an unquoted examiner note,
        // followed by four assessed points. It has three numbered abnormalities: the first two
        // images both reappear in step 15, and the third entry has no image. All three references
        // reappear in step 15's list.
        Content = new List<StepItemSubContent>
        {
        new StepItemSubContent(@"'Stand straight and tall'", null, null),
        new StepItemSubContent(@"Observe with child standing (front, back and side)", null, null)
        }
        },
        new StepItemContent(@"What is being Assessed?", null)
        {
        Content = new List<StepItemSubContent>
        {
        new StepItemSubContent(@"Normal 'S' curvature of the spine", null, null),
        new StepItemSubContent(@"Deformity (scoliosis, kyphosis, leg length, leg alignment)", null, null),
        new StepItemSubContent(@"Body posture and habitus", null, null),
        new StepItemSubContent(@"Skin (psoriasis, hairy patch)", null, null)
        }
        },
        new StepItemContent(@"Some Abnormalities", null)
        {
        Content = new List<StepItemSubContent>
        {
        new StepItemSubContent(@"1. Scoliosis - Asymmetry of shoulder height, skin creases and pelvic girdle", @"spine_scoliosis_abnormality.jpg", null),
        new StepItemSubContent(@"2. Loss of normal lumbar lordosis due to sacroiliac joint disease. Check for evidence of inflammatory bowel disease (thin, pallor, mouth ulcers, gastrointestinal symptoms)", @"spine_loss_of_normal_lumbar_lordosis_abnormality.jpg", null),
        new StepItemSubContent(@"3. Skin changes - Psoriasis – check natal cleft and also nails Hairy patch or naevus may associate with spina bifida (check neurological system)", null, null)
        }
        },
        new StepItemContent(@"More Information", null)
        {
        Content = new List<StepItemSubContent>
        {
        new StepItemSubContent(@"Scoliosis", null, @"http://www.pmmonline.org/doctor/joint-pain-by-site/back-pain/scoliosis"),
        new StepItemSubContent(@"Back pain", null, @"http://www.pmmonline.org/doctor/joint-pain-by-site/back-pain"),
        new StepItemSubContent(@"Paediatric Regional Examination of the Musculoskeletal System - pREMS ", null, @"http://www.pmmonline.org/page.aspx?id=343")
        }
        },
        },
        },
        new StepItem
        {
        Id = 15,
        Title = @"Forward Flexion",
        Description = @"Bend forward and touch your toes",
        Category = Common.Spine,
        ImageName = @"spine_bend_forward_and_touch_your_toes.jpg",
        Order = 15,
        Contents = new List<StepItemContent>
        {
        new StepItemContent(@"Screening Manoeuvres", null)
        {
        // Step 15's assessment section has a single point, and its opening brace shares the
        // heading line as layout only. Its abnormalities are grouped by text alone. "1. Scoliosis"
        // is a text-only header, the next three entries start with a bullet character and each
        // carries an image, and numbered items 2 and 3 follow with images. The list itself is
        // flat, so the grouping exists only in the strings. The step has six references, including
        // all three from step 14.
        Content = new List<StepItemSubContent>
        {
        new StepItemSubContent(@"'Bend forward and touch your toes'", null, null)
        }
        },
        new StepItemContent(@"What is being Assessed?", null){
        Content = new List<StepItemSubContent>
        {
        new StepItemSubContent(@"Forward flexion of thoraco-lumbar spine (check for scoliosis) ", null, null)
        }
        },
        new StepItemContent(@"Some Abnormalities", null)
        {
        Content = new List<StepItemSubContent>
        {
        new StepItemSubContent(@"1. Scoliosis", null, null),
        new StepItemSubContent(@"• Asymmetry of skin creases, shoulder height and pelvic level", @"spine_scoliosis_abnormality.jpg", null),
        new StepItemSubContent(@"• Rib hump - rotational scoliosis more obvious on forward bend ", @"spine_rib_hump_abnormality.jpg", null),
        new StepItemSubContent(@"• Leg length discrepancy and secondary scoliosis (longer right leg, pelvic tilt)", @"spine_leg_length_discrepency_abnormality.jpg", null),
        new StepItemSubContent(@"2. Loss of normal lumbar lordosis and limited forward flexion due to inflammatory sacroiliac joint disease. Check for inflammatory bowel disease (thin, pallor, mouth ulcers, gastrointestinal symptoms)", @"spine_loss_of_normal_lumbar_lordosis_abnormality.jpg", null),
        new StepItemSubContent(@"3. Hypermobility – hands flat to the floor. May be evidence of hypermobility elsewhere.", @"spine_hypermobility_abnormality.jpg", null)
        }
        },
        new StepItemContent(@"More Information", null)
        {
        Content = new List<StepItemSubContent>
        {
        new StepItemSubContent(@"Scoliosis", null, @"http://www.pmmonline.org/doctor/joint-pain-by-site/back-pain/scoliosis"),
        new StepItemSubContent(@"Back pain", null, @"http://www.pmmonline.org/doctor/joint-pain-by-site/back-pain"),
        new StepItemSubContent(@"Paediatric Regional Examination of the Musculoskeletal System - pREMS ", null, @"http://www.pmmonline.org/page.aspx?id=343"),
        new StepItemSubContent(@"Sacroiliac joint disease", null, @"http://www.pmmonline.org/page.aspx?id=547"),
        new StepItemSubContent(@"Red flags for back pain", null, @"http://www.pmmonline.org/page.aspx?id=526"),
        new StepItemSubContent(@"Hypermobility", null, @"http://www.pmmonline.org/doctor/approach-to-clinical-assessment/normal-variants/hypermobility")
        }
        },
        },
        },
        new StepItem
        {
        Id = 16,
        Title = @"Cervical spine",
        Description = @"Try and touch your shoulder with your ear",
        Category = Common.Spine,
        ImageName = @"spine_touch_shoulder_with_ear.jpg",
        Order = 16,
        Contents = new List<StepItemContent>
        {
        new StepItemContent(@"Screening Manoeuvres", null)
        {
        // Step 16 has one prompt, three assessed points, a single unnumbered text-only abnormality
        // note and two references, both also listed in step 15. No entry in its sections sets the
        // second argument, so its main image is the only picture the step names.
        Content = new List<StepItemSubContent>
        {
        new StepItemSubContent(@"'Try and touch your shoulder with your ear'", null, null)
        }
        },
        new StepItemContent(@"What is being Assessed?", null)
        {
        Content = new List<StepItemSubContent>
        {
        new StepItemSubContent(@"Cervical spine lateral flexion", null, null),
        new StepItemSubContent(@"Check for asymmetry of movement", null, null),
        new StepItemSubContent(@"Check for non verbal clues of discomfort ", null, null)
        }
        },
        new StepItemContent(@"Some Abnormalities", null)
        {
        Content = new List<StepItemSubContent>
        {
        new StepItemSubContent(@"Neck restriction may also be apparent on lateral rotation, flexion and extension", null, null)
        }
        },
        new StepItemContent(@"More Information", null)
        {
        Content = new List<StepItemSubContent>
        {
        new StepItemSubContent(@"Back pain", null, @"http://www.pmmonline.org/doctor/joint-pain-by-site/back-pain"),
        new StepItemSubContent(@"Paediatric Regional Examination of the Musculoskeletal System - pREMS ", null, @"http://www.pmmonline.org/page.aspx?id=343")
        }
        },
        },
        },
        new StepItem
        {
        Id = 17,
        Title = @"Temporomandibular joint",
        Description = @"Open wide and put three (child’s own) fingers in your mouth",
        Category = Common.Spine,
        ImageName = @"spine_put_three_fingers_in_mouth.jpg",
        Order = 17,
        Contents = new List<StepItemContent>
        {
        new StepItemContent(@"Screening Manoeuvres", null)
        {
        // Step 17 is the last step. It has one prompt, two assessed points and two numbered
        // abnormalities, each with an image. Its single reference makes the shortest reference
        // list in the data. The closing brace after this step ends the collection initializer with
        // no trailing comma, and the semicolon that follows ends the property. A step appended
        // here needs a comma after this one, an Id and Order of 18 to continue the sequence, and a
        // Category value from Common.
        Content = new List<StepItemSubContent>
        {
        new StepItemSubContent(@"'Open wide and put three (child’s own) fingers in your mouth'", null, null)
        }
        },
        new StepItemContent(@"What is being Assessed?", null)
        {
        Content = new List<StepItemSubContent>
        {
        new StepItemSubContent(@"Temporomandibular joints – child should be able to insert 3 of their own fingers", null, null),
        new StepItemSubContent(@"Check for deviation of jaw movement side to side and evidence of small jaw (micrognathia)", null, null)
        }
        },
        new StepItemContent(@"Some Abnormalities", null)
        {
        Content = new List<StepItemSubContent>
        {
        new StepItemSubContent(@"1. Restricted jaw opening - temporomandibular joint disease. Check oral health ", @"spine_restrcted_jaw_abnormality.jpg", null),
        new StepItemSubContent(@"2. Micrognathia - Abnormal [small] jaw development in chronic temporomandibular inflammatory arthritis. Consider syndromes associated with micrognathia", @"spine_micrognathia_abnormality.jpg", null)
        }
        },
        new StepItemContent(@"More Information", null)
        {
        Content = new List<StepItemSubContent>
        {
        new StepItemSubContent(@"Paediatric Regional Examination of the Musculoskeletal System - pREMS ", null, @"http://www.pmmonline.org/page.aspx?id=343")
        }
        },
        },
        }
    };
    }
}
