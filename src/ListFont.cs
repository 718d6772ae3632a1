using System;

namespace FavWonder
{
    /// <summary>
    /// The organiser tree's font, kept with the user's list. It starts as the tree's designer font.
    /// </summary>
    [Serializable]
    public class ListFont
    {
        public string name = "Microsoft Sans Serif";
        public float size = 9F;
    }
}
