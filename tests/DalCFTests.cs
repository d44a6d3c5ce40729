using System;
using System.Data;
using AccDAL;
using AccModels;
using Xunit;

namespace AccTests
{
    // Cash-flow types and items as frmCF (and its type dialog) save and delete them.
    public class DalCFTests
    {
        private readonly DCF cf = new DCF();

        private int SaveType(string name)
        {
            int type = cf.CFTYPE_CFTypeID();
            cf.CFTYPE_Opertion(type, name, name, name, 1);
            return type;
        }

        private int SaveItem(int type, string no)
        {
            CFMainInfo info = new CFMainInfo();
            info.cfid = cf.CF_CFID();
            info.cfno = no;
            info.name1 = info.name2 = info.name3 = "Cash received " + no;
            info.shortName1 = info.shortName2 = info.shortName3 = "Received " + no;
            info.cfTypeID = type;
            info.balance = "J";
            Assert.Equal(0, cf.CF_CFNO_Exists(no));
            cf.CF_Opertion(info, 1);
            return info.cfid;
        }

        [Fact]
        public void SavedTypeAndItemShowInTheTree()
        {
            int type = SaveType("Operating");
            string no = DalData.Key("F");
            int id = SaveItem(type, no);
            try
            {
                Assert.Single(cf.CFType_Select().Select("CFTypeID=" + type));
                DataRow item = cf.CF_Select_CFTypeID(type).Rows[0];
                Assert.Equal(id, Convert.ToInt32(item["CFID"]));
                Assert.Equal(no, item["CFNO"].ToString());
                Assert.Equal("Received " + no, item["CFName"].ToString());
            }
            finally
            {
                cf.CF_Delete(id);
                cf.CFType_Delete(type);
            }
        }

        [Fact]
        public void TypeDeleteIsRefusedWhileItHasItems()
        {
            int type = SaveType("Investing");
            int id = SaveItem(type, DalData.Key("F"));
            Assert.Equal(1, cf.CF_CFTypeID_Exists(type));
            cf.CF_Delete(id);
            Assert.Equal(0, cf.CF_CFTypeID_Exists(type));
            cf.CFType_Delete(type);
            Assert.Empty(cf.CFTYPE_Select_CFTypeID(type).Rows);
        }

        [Fact]
        public void ItemDeleteIsRefusedWhileAVoucherLineUsesIt()
        {
            int type = SaveType("Financing");
            string no = DalData.Key("F");
            int id = SaveItem(type, no);
            DalData.AddVoucher(990301, new DateTime(2004, 1, 1), 1, "", no, "");
            try
            {
                Assert.NotEqual(0, cf.CF_VOUCHERDLT_Exists(no));
            }
            finally
            {
                DalData.DeleteVoucher(990301);
            }
            Assert.Equal(0, cf.CF_VOUCHERDLT_Exists(no));
            cf.CF_Delete(id);
            cf.CFType_Delete(type);
            Assert.Empty(cf.CF_SELECT_CFID(id).Rows);
        }
    }
}
