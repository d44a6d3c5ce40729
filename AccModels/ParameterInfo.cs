/*
 * Holds two integer codes, three code-name strings, a type name and a DataTable list source, each
 * behind a property that reads and writes its private field unchanged.
 */
using System.Data;

namespace AccModels
{
    public class ParameterInfo
    {
        private int SysCode;
        private int CmdCode;
        private string CodeName1;
        private string CodeName2;
        private string CodeName3;
        private DataTable ListDataSource;
        private string TypeName;
        public string typename
        {
            set { TypeName = value; }
            get { return TypeName; }
        }
        /// <summary>
        /// listdatasource stores the given DataTable reference, not a copy, and is null until set.
        /// </summary>
        public DataTable listdatasource
        {
            get { return ListDataSource; }
            set { ListDataSource = value; }
        }

        /// <summary>
        /// syscode and cmdcode start at 0 and accept any int.
        /// </summary>
        public int syscode
       {
           set { SysCode = value; }
           get { return SysCode; }
       }
        public int cmdcode
       {
           set { CmdCode = value; }
           get { return CmdCode; }
       }
        public string codename1
        {
            set { CodeName1 = value; }
            get { return CodeName1; }
        }
        public string codename2
        {
            set { CodeName2 = value; }
            get { return CodeName2; }
        }
        public string codename3
        {
            set { CodeName3 = value; }
            get { return CodeName3; }
        }
    }
}
