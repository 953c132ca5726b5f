using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MyControls;
using MyControlsExample;
using Xunit;

namespace Customs.Tests
{
    /// <summary>
    /// The grid's menu, its dialogs and the lookup box, on the example's goods form: 选择, 品名,
    /// 数量 and 入库日期 over 钢管 30, 铝板 12, 铜线 30 and 塑料粒 5.
    /// </summary>
    public class MyControlsTests
    {
        public MyControlsTests()
        {
            // Otherwise, layouts, views and filters saved by an earlier test would apply to the
            // new form.
            foreach (string saved in new[] { "ColSetting", "Views", "Filter" })
            {
                string folder = Path.Combine(Application.StartupPath, saved);
                if (Directory.Exists(folder))
                {
                    Directory.Delete(folder, true);
                }
            }
        }

        private static string[] Names(FrmGoods form)
        {
            return form.Dgv_Goods.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["GoodsName"].Value.ToString()).ToArray();
        }

        [Fact]
        public void CopyCopiesTheCellUnderThePointer()
        {
            Gui.Run(() =>
            {
                FrmGoods form = Gui.Show(new FrmGoods());
                // Column 1 is 品名 and row 2 is the third goods, so the cell is 铜线.
                Gui.RightClick(form.Dgv_Goods, Gui.Cell(form.Dgv_Goods, 1, 2));
                Gui.Menu(form.Dgv_Goods, "复制");

                Assert.Equal("铜线", Clipboard.GetText());
            });
        }

        [Fact]
        public void ColumnPasteWritesTheLinesDownTheColumnAsFarAsTheGridHasRows()
        {
            Gui.Run(() =>
            {
                FrmGoods form = Gui.Show(new FrmGoods());
                form.Dgv_Goods.CurrentCell = form.Dgv_Goods["GoodsName", 2];
                Gui.Menu(form.Dgv_Goods, "列粘贴");
                InputBox paste = form.OwnedForms.OfType<InputBox>().Single();
                // The input box's text box carries no name.
                Gui.Find<TextBox>(paste, "").Text = "甲\r\n乙\r\n丙";
                Gui.Press(paste, "确定");

                // Pasting from row 2 of four rows puts 甲 and 乙 in rows 2 and 3, and 丙 is dropped.
                Assert.Equal(new[] { "钢管", "铝板", "甲", "乙" }, Names(form));
            });
        }

        [Fact]
        public void HideHidesTheColumnUnderThePointer()
        {
            Gui.Run(() =>
            {
                FrmGoods form = Gui.Show(new FrmGoods());
                // Column 2 is 数量, held as Qty.
                Gui.RightClick(form.Dgv_Goods, Gui.Cell(form.Dgv_Goods, 2, 0));
                Gui.Menu(form.Dgv_Goods, "隐藏此列");

                Assert.False(form.Dgv_Goods.Columns["Qty"].Visible);
                Assert.True(form.Dgv_Goods.Columns["GoodsName"].Visible);
            });
        }

        /// <summary>
        /// Adds a condition row, picks its field in the lookup and types its value.
        /// </summary>
        private static void Condition(FrmSetFilter dialog, string field, string value)
        {
            Gui.Press(dialog, "添加条件");
            MyDataGridView list = dialog.MainList;
            // The editing control gets the focus first so the typed keys reach it.
            list.EditingControl.Focus();
            Gui.Type(list.EditingControl, field);
            Gui.Press(list.EditingControl, Keys.Enter);
            // The last row is the one just added.
            Gui.Click(list, Gui.Cell(list, list.Columns["Value"].Index, list.Rows.Count - 1));
            list.EditingControl.Focus();
            Gui.Type(list.EditingControl, value);
        }

        [Fact]
        public void FilterSetsTheRowFilterAndReturnWhereGivesTheSelect()
        {
            Gui.Run(() =>
            {
                FrmGoods form = Gui.Show(new FrmGoods());
                // 数量 as a column the service fills from an INTEGER.
                form.Dgv_Goods.Columns["Qty"].ValueType = typeof(long);
                Gui.WhenShown<FrmSetFilter>(dialog =>
                {
                    // The first row, with no value, is skipped: the second starts the expression.
                    Condition(dialog, "品名", "");
                    Condition(dialog, "数量", "30");
                    Condition(dialog, "品名", "ORE");
                    // The third row joins with OR. The 品名 condition comes out as Name.
                    dialog.MainList["Relate", 2].Value = "OR";
                    Gui.Click(dialog, "确定");
                });
                Gui.Menu(form.Dgv_Goods, "构造查询");

                // Qty=30 keeps 钢管 and 铜线, and no goods is named ORE.
                Assert.Equal("Qty=30 or Name='ORE'", form.Goods.DefaultView.RowFilter);
                Assert.Equal(new[] { "钢管", "铜线" }, Names(form));

                // ReturnWhere shows the dialog again, and 确定 keeps the conditions already set.
                Gui.WhenShown<FrmSetFilter>(dialog => Gui.Click(dialog, "确定"));
                Assert.Equal("select * from Total where Qty=30 or Name='ORE'", form.Dgv_Goods.ReturnWhere());
            });
        }

        [Fact]
        public void AFilterValueOfTheWrongTypeOrAnUnclosedBracketIsRefused()
        {
            Gui.Run(() =>
            {
                FrmGoods form = Gui.Show(new FrmGoods());
                Gui.WhenShown<FrmSetFilter>(dialog =>
                {
                    // A number column refuses 三十, and the dialog stays open.
                    Condition(dialog, "数量", "三十");
                    Gui.Click(dialog, "确定");
                    Assert.True(dialog.Visible);
                    Gui.Click(dialog, "关闭");
                });
                Gui.WhenShown<FrmSetFilter>(dialog =>
                {
                    // A month and day that don't exist fail the date check.
                    Condition(dialog, "入库日期", "2026-13-45");
                    Gui.Click(dialog, "确定");
                    Assert.True(dialog.Visible);
                    Gui.Click(dialog, "关闭");
                });
                Gui.WhenShown<FrmSetFilter>(dialog =>
                {
                    Condition(dialog, "数量", "30");
                    // A left bracket with no right one fails the whole expression.
                    dialog.MainList["LeftKh", 0].Value = "(";
                    Gui.Click(dialog, "确定");
                    Assert.True(dialog.Visible);
                    Gui.Click(dialog, "关闭");
                });

                // The three handlers go in order to these two calls and the menu. A dialog closed
                // with 关闭 gives an empty string.
                Assert.Equal("", form.Dgv_Goods.ReturnWhere());
                Assert.Equal("", form.Dgv_Goods.ReturnWhere());
                Gui.Menu(form.Dgv_Goods, "构造查询");
                Assert.Equal(new[] { "值不是数字型!", "值不是日期型!", "条件表达式有误!" }, Gui.Messages.ToArray());
                // No filter was set, so all four goods show.
                Assert.Equal(4, form.Goods.DefaultView.Count);
            });
        }

        /// <summary>
        /// Mono's DataGridView leaves a column where it is when its DisplayIndex is set, so only
        /// the hiding of the saved layout shows here.
        /// </summary>
        [Fact]
        public void ListSettingsSavedThenSetColHidesTheColumn()
        {
            Gui.Run(() =>
            {
                FrmGoods form = Gui.Show(new FrmGoods());
                Gui.WhenShown<FrmSetCol>(dialog =>
                {
                    DataGridView list = dialog.MainList;
                    // The Qty row is found by Colname, not by its position in the list.
                    int qty = list.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["Colname"].Value.Equals("Qty")).Index;
                    Gui.Click(list, Gui.Cell(list, list.Columns["Visible"].Index, qty));
                    // This dialog's button reads 確定, not 确定.
                    Gui.Click(dialog, "確定");
                });
                Gui.Menu(form.Dgv_Goods, "列表设置");

                Assert.Equal(new[] { "Selected", "GoodsName", "InDate" },
                    form.Dgv_Goods.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.Name).ToArray());
                Assert.Equal(new[] { "欄位顯示設定完成~重新載入項目後即可生效" }, Gui.Messages.ToArray());
            });
        }

        [Fact]
        public void SortIndexSortsTheGridAndColSortGivesTheOrderBy()
        {
            Gui.Run(() =>
            {
                FrmGoods form = Gui.Show(new FrmGoods());
                Gui.WhenShown<FrmSetSort>(dialog =>
                {
                    MyDataGridView list = dialog.MainList;
                    // Row 2 gets selected and ascending, and row 3 selected only. Space toggles
                    // the box of the current cell.
                    foreach (DataGridViewCell box in new[] { list["selec", 2], list["Asc", 2], list["selec", 3] })
                    {
                        list.CurrentCell = box;
                        Gui.Press(list, Keys.Space);
                    }
                    list.CurrentCell = list[1, 3];
                    // Moving row 3 up puts InDate first, so the result is InDate descending, then
                    // Qty ascending.
                    Gui.Press(dialog, "上 移");
                    Gui.Click(dialog, "確認保存");
                });
                Gui.Menu(form.Dgv_Goods, "排序索引");

                Assert.Equal(new[] { "塑料粒", "钢管", "铜线", "铝板" }, Names(form));
                Assert.Equal("order by InDate Desc,Qty Asc", form.Dgv_Goods.ColSort());
                // With IsSort off, ColSort gives an empty string.
                form.Dgv_Goods.IsSort = false;
                Assert.Equal("", form.Dgv_Goods.ColSort());
            });
        }

        [Fact]
        public void ShiftClickMarksTheRangeInTheSelectColumn()
        {
            Gui.Run(() =>
            {
                FrmGoods form = Gui.Show(new FrmGoods());
                MyDataGridView grid = form.Dgv_Goods;
                // Shift's key-down carries the Shift modifier, as Mono's X11 driver sends it.
                Gui.KeyDown(grid, Keys.ShiftKey | Keys.Shift);
                Gui.Click(grid, Gui.Cell(grid, 1, 0));
                // With clicks on rows 0 and 3, rows 0 to 2 are marked and row 3 stays 0.
                Gui.Click(grid, Gui.Cell(grid, 1, 3));
                Gui.KeyUp(grid, Keys.ShiftKey);

                // The unboxing to int holds only while Selected is an int column.
                Assert.Equal(new[] { 1, 1, 1, 0 }, form.Goods.Rows.Cast<DataRow>().Select(r => (int)r["Selected"]).ToArray());
            });
        }

        [Fact]
        public void LookupFiltersAsYouTypeAndPicksWithEnter()
        {
            Gui.Run(() =>
            {
                FrmGoods form = Gui.Show(new FrmGoods());
                DataRowView picked = null;
                form.Txt_Goods.AfterSelector += (sender, e) => picked = e.Row;
                form.Txt_Goods.Focus();
                Gui.Type(form.Txt_Goods, "7");
                // Typing 7 leaves three rows, and 76 leaves only 7606, which is 铝板.
                Assert.Equal(3, form.Txt_Goods.Dt.DefaultView.Count);

                // The drop-down is open now, and the box keeps the keys.
                Gui.Type(form.Txt_Goods, "6");
                Assert.Single(form.Txt_Goods.Dt.DefaultView);
                // Enter writes the code to the box and raises AfterSelector with its row.
                Gui.Press(form.Txt_Goods, Keys.Enter);
                Assert.Equal("7606", form.Txt_Goods.Text);
                Assert.Equal("铝板", picked["Name"]);
            });
        }

        [Fact]
        public void LookupClearsAValueNotInTheListAndNumberModeRefusesLetters()
        {
            Gui.Run(() =>
            {
                FrmGoods form = Gui.Show(new FrmGoods());
                form.Txt_Goods.Focus();
                // The characters * and [ reach the filter without an exception and match nothing.
                Gui.Type(form.Txt_Goods, "7*4[");
                Assert.Empty(form.Txt_Goods.Dt.DefaultView);
                Gui.Type(form.Txt_Goods, "9999");
                form.Dgv_Goods.Focus();
                // Pumping lets the leave handling run before the check.
                Gui.Pump();
                // A value not in the list is cleared once the box loses focus.
                Assert.Equal("", form.Txt_Goods.Text);

                form.Txt_Goods.Number = true;
                form.Txt_Goods.Focus();
                Gui.Type(form.Txt_Goods, "a7b3");
                // In Number mode, letters are dropped as typed.
                Assert.Equal("73", form.Txt_Goods.Text);
            });
        }
    }
}
