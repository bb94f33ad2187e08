/*
 * Checks that ListViewItemComparer sorts a ListView by a chosen column, either as numbers or as
 * text. Column and Mode are changed on the same sorter between Sort calls.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PeltaTec.Tests
{
    public class ListSortTests
    {
        [Fact]
        public void ListViewSortsByColumnAsTextOrNumber()
        {
            using( ListView list = new ListView() )
            {
                foreach( string[] row in new[] { new[] { "10", "b" }, new[] { "9", "c" }, new[] { "100", "a" } } )
                {
                    list.Items.Add( new ListViewItem( row ) );
                }
                // Mono's ListView sorts only once its handle exists, as it does on screen.
                list.CreateControl();
                ListViewItemComparer sorter = new ListViewItemComparer();
                list.ListViewItemSorter = sorter;

                sorter.Column = 0;
                // Long mode compares numbers, giving 9, 10, 100.
                sorter.Mode = ListViewItemComparer.ComparerMode.Long;
                list.Sort();
                Assert.Equal( new[] { "9", "10", "100" }, list.Items.Cast<ListViewItem>().Select( i => i.Text ) );

                // String mode compares character by character, so "10" < "100" < "9".
                sorter.Mode = ListViewItemComparer.ComparerMode.String;
                list.Sort();
                Assert.Equal( new[] { "10", "100", "9" }, list.Items.Cast<ListViewItem>().Select( i => i.Text ) );

                // Column 1 sorts by the second cell, a, b, c, whose rows are 100, 10 and 9.
                sorter.Column = 1;
                list.Sort();
                Assert.Equal( new[] { "100", "10", "9" }, list.Items.Cast<ListViewItem>().Select( i => i.Text ) );
            }
        }
    }
}
