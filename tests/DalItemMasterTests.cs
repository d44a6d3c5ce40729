using System;
using System.Data;
using AccDAL;
using AccModels;
using Xunit;

namespace AccTests
{
    // Items as frmItemMasterSub saves, reads and deletes them.
    public class DalItemMasterTests
    {
        private readonly DItemMaster item = new DItemMaster();

        private string Save()
        {
            ItemMasterInfo info = new ItemMasterInfo();
            info.item_Number = DalData.Key("I");
            info.item_Name = "Widget";
            info.short_Name = "Wdg";
            info.creditGenNO = "1441";
            info.creditName = "Finished goods";
            info.tool_Size = info.address_Code = info.remark = "";
            info.item_Type = 2;
            info.stardard_Code = 1;
            info.currency_Code = 1;
            info.price = 12.5;
            info.order_Type = 1;
            info.inputDate = DateTime.Now;
            info.inputUser = "Administrator";
            Assert.Equal(0, item.ItemMaster_ItemNumber_Exists(info.item_Number));
            item.ItemMaster_Operation(info, 1);
            return info.item_Number;
        }

        [Fact]
        public void SavedItemReadsBackAndIsListedWithCodeNames()
        {
            string no = Save();
            try
            {
                DataRow row = item.ItemMaster_Select_ItemNumber(no).Rows[0];
                Assert.Equal("Widget", row["Item_Name"].ToString());
                Assert.Equal(2, Convert.ToInt32(row["Item_Type"]));
                Assert.Equal(12.5m, Convert.ToDecimal(row["Price"]));
                DataRow listed = item.ItemMaster_Select().Select("Item_Number='" + no + "'")[0];
                Assert.Equal("Finished goods", listed["Item_Type"].ToString());
                Assert.Equal("Piece", listed["Stardard_Code"].ToString());
                Assert.Equal("CNY", listed["Currency_Code"].ToString());
            }
            finally
            {
                item.ItemMaster_Delete(no);
            }
        }

        [Fact]
        public void DeleteIsRefusedWhileAVoucherLineNamesTheItem()
        {
            string no = Save();
            DalData.AddVoucher(990401, new DateTime(2004, 1, 1), 1, "", "", no);
            try
            {
                Assert.Equal(1, item.ItemMaster_ItemNumber_ALL_EXISTS(no));
            }
            finally
            {
                DalData.DeleteVoucher(990401);
            }
            Assert.Equal(0, item.ItemMaster_ItemNumber_ALL_EXISTS(no));
            item.ItemMaster_Delete(no);
            Assert.Equal(0, item.ItemMaster_ItemNumber_Exists(no));
        }

        [Fact]
        public void ItemTypeGivesItsAccountInTheChosenLanguage()
        {
            DataRow account = item.ItemMaster_GETCreditGenNO(2).Rows[0];
            Assert.Equal("1441", account["CreditGenNO"].ToString());
            Assert.Equal("Finished goods", account["CreditName"].ToString());
        }
    }
}
