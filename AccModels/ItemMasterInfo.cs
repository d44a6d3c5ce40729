/*
 * Holds one item-master record as auto-properties, together with a grid table and current row
 * index for a list view, and four DataTables that supply combo-box choices. The combo tables live
 * in private fields that start null and are reached only through matching pass-through properties,
 * so a caller must assign them before reading them.
 */
using System;
using System.Data;

namespace AccModels
{
    public class ItemMasterInfo
    {
        public DataTable dataGridTable { get; set; }
        public int currentRow { get; set; }

        public string item_Number { get; set; }
        public string item_Name { get; set; }
        public string short_Name { get; set; }
        public string creditGenNO { get; set; }
        public string creditName { get; set; }
        public string tool_Size { get; set; }
        /// <summary>
        /// item_Type, stardard_Code, currency_Code and order_Type are typed object, so they accept
        /// any value, such as a combo's selected value, and readers must cast them back.
        /// </summary>
        public object item_Type { get; set; }
        public object stardard_Code { get; set; }
        public object currency_Code { get; set; }
        public double price { get; set; }
        public string address_Code { get; set; }
        public object order_Type { get; set; }
        public string remark { get; set; }
        public System.DateTime inputDate { get; set; }
        public string inputUser { get; set; }
        public System.DateTime editDate { get; set; }
        public string editUser { get; set; }

        //コンボボックスの値をセットするために、
        //値をリストとして格納する変数
        private DataTable Item_Type_Combo = null;
        private DataTable Stardard_Code_Combo = null;
        private DataTable Currency_Code_Combo = null;
        private DataTable Address_Code_Combo = null;

        //以下、それぞれのプロパティを作成
        public DataTable item_Type_Combo { get { return Item_Type_Combo; } set { Item_Type_Combo = value; } }

        public DataTable stardard_Code_Combo { get { return Stardard_Code_Combo; } set { Stardard_Code_Combo = value; } }

        public DataTable currency_Code_Combo { get { return Currency_Code_Combo; } set { Currency_Code_Combo = value; } }


        public DataTable address_Code_Combo { get { return Address_Code_Combo; } set { Address_Code_Combo = value; } }
    }
}
