/*
 * Carries the FAQ list and the filter values behind it to the view, alongside the shared module
 * view-model fields.
 */
using GALREVAN.Dictionary.Entities;
using GALREVAN.Framework.MvcModules;
using System.Collections.Generic;

namespace GALREVAN.OPACModules.LibraryFAQsList.Models
{
    public class FaQsViewModel : ModuleViewModel
    {
        public string Type { get; set; }
        public string TxtSearch { get; set; }
        public List<QuestionAnswer> FAQs { get; set; }
    }
}
