// Stand-in for Microsoft.VisualBasic.Compatibility.VB6 (Support.GetItemData/SetItemData and
// ListBoxItem), written from the program's calls: each item of a ComboBox or ListBox can carry a
// number (VB6's ItemData), kept with the item itself as a ListBoxItem.
using System;
using System.Collections;
using System.Reflection;
using System.Windows.Forms;

[assembly: AssemblyVersion("10.0.0.0")]

namespace Microsoft.VisualBasic.Compatibility.VB6
{
    /// <summary>A list entry that shows <see cref="ItemString"/> and carries <see cref="ItemData"/>.</summary>
    public class ListBoxItem
    {
        public ListBoxItem(string ItemString) : this(ItemString, 0) { }
        public ListBoxItem(string ItemString, int ItemData) { this.ItemString = ItemString; this.ItemData = ItemData; }

        public string ItemString { get; set; }
        public int ItemData { get; set; }

        public override string ToString() { return ItemString; }
    }

    public static class Support
    {
        /// <summary>The number kept with item <paramref name="Index"/>; 0 for an item that has none.</summary>
        public static int GetItemData(Control ListBox, int Index)
        {
            return Items(ListBox)[Index] is ListBoxItem item ? item.ItemData : 0;
        }

        /// <summary>Keeps <paramref name="ItemData"/> with item <paramref name="Index"/>, which then shows the same text.</summary>
        public static void SetItemData(Control ListBox, int Index, int ItemData)
        {
            IList items = Items(ListBox);
            if (items[Index] is ListBoxItem item) item.ItemData = ItemData;
            else items[Index] = new ListBoxItem(((ListControl)ListBox).GetItemText(items[Index]), ItemData);
        }

        static IList Items(Control control)
        {
            if (control is ComboBox combo) return combo.Items;
            if (control is ListBox list) return list.Items;
            throw new ArgumentException("Not a ComboBox or ListBox: " + control.GetType().Name, nameof(control));
        }
    }
}
