using System.Collections.Generic;
using System.Linq;

namespace LS.Models.InfoBlocks
{
    /// <summary>A fixed block of information that InfoBlock.aspx shows: a title and a sentence.</summary>
    public class StaticInfoBlock
    {
        public int InfoBlockId { get; }
        public string Title { get; }
        public string Text { get; }

        private StaticInfoBlock(int id, string title, string text)
        {
            InfoBlockId = id;
            Title = title;
            Text = text;
            All.Add(this);
        }

        private static readonly List<StaticInfoBlock> All = new List<StaticInfoBlock>();

        public static StaticInfoBlock Find(int id) => All.FirstOrDefault(block => block.InfoBlockId == id);

        public static readonly StaticInfoBlock EscapeCharacters = new StaticInfoBlock(1, "Escape characters",
            "In an action path, put a value between curly brackets to have it replaced by the asset's field of that name.");

        public static readonly StaticInfoBlock OtAssets = new StaticInfoBlock(19, "OT assets",
            "Link this installation with the cloud to have operational technology assets, such as industrial controllers, recognized and mapped to their asset types.");
    }
}
