/*
 * Plain data for a menu entry: ID, title, image source, command name and target type.
 */
using System;

namespace MintInventory.Views
{
    public class MainPageMenuItem
    {
        public int Id { set; get; }
        public string Title { set; get; }
        public string ImageSource { set; get; }

        public string CommandName { set; get; }
        public Type TargetType { set; get; }
    }
}
