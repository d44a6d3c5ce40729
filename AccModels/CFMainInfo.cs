using System.Data;

namespace AccModels
{
    /// <summary>
    /// 資金管理マスターを扱うクラス
    /// </summary>
    public class CFMainInfo
    {
        // 1:CFID	int	Unchecked
        public int cfid { get; set; }
        // 2:CFNO	varchar(25)	Unchecked
        public string cfno { get; set; }
        // 3:Name1	nvarchar(50)	Unchecked
        public string name1 { get; set; }
        // 4:Name2	varchar(25)	Checked
        public string name2 { get; set; }
        // 5:Name3 varchar(25)	Checked
        public string name3 { get; set; }
        // 6:ShortName1	nchar(25)	Unchecked
        public string shortName1 { get; set; }
        // 7:ShortName2	varchar(25)	Checked
        public string shortName2 { get; set; }
        // 8:ShortName3	varchar(25)	Checked
        public string shortName3 { get; set; }
        // 9:CFTypeID	int	Checked
        public int cfTypeID { get; set; }
        // 10:Balance	money	Checked
        public string balance { get; set; }

        /// <summary>
        /// Grid table for the entry screen; it stays null until assigned.
        /// </summary>
        public DataTable datagrid { get; set; }

            
    }

}
