using System.Collections.Generic;
using Newtonsoft.Json;

namespace LS.Models.ViewModels
{
    public class CustomOidScanningActionsViewModel
    {
        /// <summary>True when the form was posted back: the page answers with the JSON result instead of the form.</summary>
        public bool IsPostBack { get; set; }
        public bool Error { get; set; }
        public string Emsg { get; set; } = "";
        public List<object> AddedRows { get; } = new List<object>();

        public string ToJson() => JsonConvert.SerializeObject(new { Error, Emsg, AddedRows });
    }
}
