// Stands in for Cinema Director's CutsceneItemAttribute: names an item's category and label and the tracks it fits.
using System;

namespace CinemaDirector
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class CutsceneItemAttribute : Attribute
    {
        public string Category { get; private set; }
        public string Label { get; private set; }
        public CutsceneItemGenre[] Genres { get; private set; }

        public CutsceneItemAttribute(string category, string label, params CutsceneItemGenre[] genres)
        {
            Category = category;
            Label = label;
            Genres = genres;
        }
    }
}
