/*
 * Checks the first window after a start: both roots hold entries, the licence question was asked,
 * and no text longer than one character starts with "1". Texts walks every control depth-first,
 * and ItemTexts walks the items of tool strips and their drop-downs, so menu entries are checked
 * as well as controls.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ExecutionLock.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowShowsCategoriesWithEntriesAndNoPlaceholder()
        {
            using (App app = new App())
            {
                Assert.Equal(new[] { "Programs", "AntiSpy" }, app.Tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.All(app.Tree.Nodes.Cast<TreeNode>(), root => Assert.NotEmpty(root.Nodes));
                Assert.Contains("This copy is not registered. Open the order page now?", app.Dialogs);
                // A lone "1" passes, as the maximize button shows that text in the normal window
                // state.
                Assert.DoesNotContain(Texts(app.Form), t => t.StartsWith("1") && (t.Length > 1));
            }
        }

        private static System.Collections.Generic.IEnumerable<string> Texts(Control control)
        {
            yield return control.Text;
            ToolStrip toolStrip = control as ToolStrip;
            if (toolStrip != null)
            {
                foreach (string sText in ItemTexts(toolStrip.Items))
                {
                    yield return sText;
                }
            }
            foreach (Control child in control.Controls)
            {
                foreach (string sText in Texts(child))
                {
                    yield return sText;
                }
            }
        }

        private static System.Collections.Generic.IEnumerable<string> ItemTexts(ToolStripItemCollection items)
        {
            foreach (ToolStripItem item in items)
            {
                // An item with null Text yields an empty string, so StartsWith in the assertion is
                // never called on null.
                yield return item.Text ?? "";
                ToolStripDropDownItem dropDown = item as ToolStripDropDownItem;
                if (dropDown != null)
                {
                    foreach (string sText in ItemTexts(dropDown.DropDownItems))
                    {
                        yield return sText;
                    }
                }
            }
        }
    }
}
