/*
 * Supplies a fixed catalogue of downloadable documents as ResourceItem records, each pairing a
 * display title with a file name and tagging it with a ResourceItemType (Resource, Tip or
 * Translation) and a ResourceFileType. There is no input and no shared state: every read of the
 * Get property builds the whole list again from literals. Callers receive the entries in
 * declaration order, not in Id order, and must filter on Type themselves to split them into
 * categories. Every entry in the list is marked as a PDF, and translation titles carry the
 * language name followed by a bracketed code.
 */
using pGALS.App.Resource.Enum;
using pGALS.App.Resource.Poco;
using System.Collections.Generic;

namespace pGALS.App.Resource.InitialData
{
    /// <summary>
    /// Has no fields and no constructor logic, so every instance yields identical content; its one
    /// member is the list below. Adding a document means adding one initializer line to that list
    /// with an Id no other entry uses, since nothing here checks Ids for uniqueness, and setting
    /// Type so the entry lands in the right category for callers that filter on it.
    /// </summary>
    public class ResourceData
    {

        /// <summary>
        /// Expression-bodied, so each access allocates a new List of 39 items; edits a caller makes
        /// to the returned list or its items are not seen by the next read, and reading Get inside
        /// a loop rebuilds it every time. Ids are not contiguous: 3 and 12 are absent and the
        /// Afrikaans entry uses -10, so an Id is not a list index; for example the item with Id 11
        /// sits at index 10. Resource entries come in two runs, Ids 1 to 4 at the top and 35 to 40
        /// at the end, so group by Type rather than by position.
        /// </summary>
        public List<ResourceItem> Get => new List<ResourceItem>()
        {

            new ResourceItem() { Id = 1, ItemName = @"The pGALS Musculoskeletal Assessment", FileName = @"pgals_manoeuvres.pdf", Type = ResourceItemType.Resource, FileType = ResourceFileType.Pdf },
            new ResourceItem() { Id = 2, ItemName = @"pGALS Revision Checklist", FileName = @"pgals_revision_checklist.pdf", Type = ResourceItemType.Resource, FileType = ResourceFileType.Pdf },
            new ResourceItem() { Id = 4, ItemName = @"Virtual pGALS for Remote Clinics and Telehealth", FileName = @"virtual_pgals.pdf", Type = ResourceItemType.Resource, FileType = ResourceFileType.Pdf },

            new ResourceItem() { Id = 5, ItemName = @"pGALS: Practical Tips", FileName = @"performing_pgals.pdf", Type = ResourceItemType.Tip, FileType = ResourceFileType.Pdf },
            new ResourceItem() { Id = 6, ItemName = @"Top Tips for Clinical Assessment", FileName = @"clinical_assessment.pdf", Type = ResourceItemType.Tip, FileType = ResourceFileType.Pdf },
            new ResourceItem() { Id = 7, ItemName = @"Top Tips for Clinical Examination", FileName = @"clinical_examination.pdf", Type = ResourceItemType.Tip, FileType = ResourceFileType.Pdf },
            new ResourceItem() { Id = 8, ItemName = @"Top Tips for History Taking", FileName = @"history_taking.pdf", Type = ResourceItemType.Tip, FileType = ResourceFileType.Pdf },
            new ResourceItem() { Id = 9, ItemName = @"Top Tips for Hypermobility", FileName = @"hypermobility.pdf", Type = ResourceItemType.Tip, FileType = ResourceFileType.Pdf },
            new ResourceItem() { Id = 10, ItemName = @"Top Tips for Limping Child", FileName = @"limping_child.pdf", Type = ResourceItemType.Tip, FileType = ResourceFileType.Pdf},

            new ResourceItem() { Id = -10, ItemName = @"Afrikaans (af)", FileName = @"pGALS_Manoeuvres_Afrikaans.pdf", Type = ResourceItemType.Translation, FileType = ResourceFileType.Pdf  },

            new ResourceItem() { Id = 11, ItemName = @"Bulgarian (bg)", FileName = @"pGALS_Manoeuvres_Bulgarian.pdf", Type = ResourceItemType.Translation, FileType = ResourceFileType.Pdf  },

            new ResourceItem() { Id = 13, ItemName = @"Cambodian (kh)", FileName = @"pGALS_Manoeuvres_Cambodian.pdf", Type = ResourceItemType.Translation, FileType = ResourceFileType.Pdf  },

            new ResourceItem() { Id = 14, ItemName = @"Filipino (ph)", FileName = @"pGALS_Manoeuvres_Filipino.pdf", Type = ResourceItemType.Translation, FileType = ResourceFileType.Pdf  },
            new ResourceItem() { Id = 15, ItemName = @"Indonesian Bahasa (id)", FileName = @"pGALS_Manoeuvres_Indonesian.pdf", Type = ResourceItemType.Translation, FileType = ResourceFileType.Pdf  },
            new ResourceItem() { Id = 16, ItemName = @"Korean (ko)", FileName = @"pGALS_Manoeuvres_Korean.pdf", Type = ResourceItemType.Translation, FileType = ResourceFileType.Pdf  },
            new ResourceItem() { Id = 17, ItemName = @"Latvian (lv)", FileName = @"pGALS_Manoeuvres_Latvian.pdf", Type = ResourceItemType.Translation, FileType = ResourceFileType.Pdf  },
            new ResourceItem() { Id = 18, ItemName = @"Lithuanian (lt)", FileName = @"pGALS_Manoeuvres_Lithuanian.pdf", Type = ResourceItemType.Translation, FileType = ResourceFileType.Pdf },
            new ResourceItem() { Id = 19, ItemName = @"Malawi Chichewa (ny)", FileName = @"pGALS_Manoeuvres_Malawi_Chichewa.pdf", Type = ResourceItemType.Translation, FileType = ResourceFileType.Pdf},

            new ResourceItem() { Id = 20, ItemName = @"Malaysia Bahasa (ms)", FileName = @"pGALS_Manoeuvres_BahasaMalaysian.pdf", Type = ResourceItemType.Translation, FileType = ResourceFileType.Pdf },
            new ResourceItem() { Id = 21, ItemName = @"Mandarin (zh)", FileName = @"pGALS_Manoeuvres_Chinese.pdf", Type = ResourceItemType.Translation, FileType = ResourceFileType.Pdf },
            new ResourceItem() { Id = 22, ItemName = @"Myanmar (mm)", FileName = @"pGALS_Manoeuvres_Myanmar.pdf", Type = ResourceItemType.Translation, FileType = ResourceFileType.Pdf },
            new ResourceItem() { Id = 23, ItemName = @"Nepali (np)", FileName = @"pGALS_Manoeuvres_Nepali.pdf", Type = ResourceItemType.Translation, FileType = ResourceFileType.Pdf},

            new ResourceItem() { Id = 24, ItemName = @"Polish (pl)", FileName = @"pGALS_Manoeuvres_Polish.pdf", Type = ResourceItemType.Translation, FileType = ResourceFileType.Pdf},
            new ResourceItem() { Id = 25, ItemName = @"Portuguese (pt)", FileName = @"pGALS_Manoeuvres_Portuguese.pdf", Type = ResourceItemType.Translation, FileType = ResourceFileType.Pdf},

            new ResourceItem() { Id = 26, ItemName = @"Slovak (sk)", FileName = @"pGALS_Manoeuvres_Slovak.pdf", Type = ResourceItemType.Translation, FileType = ResourceFileType.Pdf},
            new ResourceItem() { Id = 27, ItemName = @"Slovenian (sl)", FileName = @"pGALS_Manoeuvres_Slovenian.pdf", Type = ResourceItemType.Translation, FileType = ResourceFileType.Pdf},
            new ResourceItem() { Id = 28, ItemName = @"Somali (so)", FileName = @"pGALS_Manoeuvres_Somali.pdf", Type = ResourceItemType.Translation, FileType = ResourceFileType.Pdf},
            new ResourceItem() { Id = 29, ItemName = @"Spanish (es)", FileName = @"pGALS_Manoeuvres_Spanish.pdf", Type = ResourceItemType.Translation, FileType = ResourceFileType.Pdf},
            new ResourceItem() { Id = 30, ItemName = @"Swahili (sw)", FileName = @"pGALS_Manoeuvres_Swahili.pdf", Type = ResourceItemType.Translation, FileType = ResourceFileType.Pdf},
            new ResourceItem() { Id = 31, ItemName = @"Thai (th)", FileName = @"pGALS_Manoeuvres_Thai.pdf", Type = ResourceItemType.Translation, FileType = ResourceFileType.Pdf},

            new ResourceItem() { Id = 32, ItemName = @"Turkish (tr)", FileName = @"pGALS_Manoeuvres_Turkish.pdf", Type = ResourceItemType.Translation, FileType = ResourceFileType.Pdf},
            new ResourceItem() { Id = 33, ItemName = @"Ukrainian (uk)", FileName = @"pGALS_Manoeuvres_Ukrainian.pdf", Type = ResourceItemType.Translation, FileType = ResourceFileType.Pdf},
            new ResourceItem() { Id = 34, ItemName = @"Vietnamese (vn)", FileName = @"pGALS_Manoeuvres_Vietnamese.pdf", Type = ResourceItemType.Translation, FileType = ResourceFileType.Pdf},
            new ResourceItem() { Id = 35, ItemName = @"Record your findings - pGALS proforma", FileName = @"pGALSproforma.pdf", Type = ResourceItemType.Resource, FileType = ResourceFileType.Pdf},
            new ResourceItem() { Id = 36, ItemName = @"e-module - Introduction to Paediatric Musculoskeletal Clinical Skills - pGALS", FileName = @"ALBETRA_E_Module_Introduction_to_Paediatric_Musculoskeletal_Clinical_Skills_pGALS.pdf", Type = ResourceItemType.Resource, FileType = ResourceFileType.Pdf },
            new ResourceItem() { Id = 37, ItemName = @"e-module - Paediatric Musculoskeletal Medicine in Primary Care - A Guide for GPs", FileName = @"ALBETRA_E_Module_Paediatric_Musculoskeletal_Medicine_in_Primary_Care_A_Guide_for_GPs.pdf", Type = ResourceItemType.Resource, FileType = ResourceFileType.Pdf },
            new ResourceItem() { Id = 38, ItemName = @"e-module - The Child with Fever - Infection or Not?", FileName = @"ALBETRA_E_Module_The_Child_with_Fever_Infection_or_not.pdf", Type = ResourceItemType.Resource, FileType = ResourceFileType.Pdf },
            new ResourceItem() { Id = 39, ItemName = @"e-module - A Guide to Gait Assessment", FileName = @"ALBETRA_E_Module_A_Guide_to_Gait_Assessment.pdf", Type = ResourceItemType.Resource, FileType = ResourceFileType.Pdf },
            new ResourceItem() { Id = 40, ItemName = @"Free Guide to pGALS and pREMS as an E-Book from Versus Arthritis and the ALBETRA team", FileName = @"ALBETRA_Versus_Arthritis_E_Book.pdf", Type = ResourceItemType.Resource, FileType = ResourceFileType.Pdf },
        };
    }
}
