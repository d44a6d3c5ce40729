/*
 * Represents one user's rights on one menu item: a user number, a menu item id and seven boolean
 * permission flags, plus two DataTables used as list sources. Each property stores and returns its
 * private field, and all seven flags start false on a new instance.
 */
using System.Data;

namespace AccModels
{
   public class RightsInfo
    {
        private string UserNO;
        private int MenuItem;
        private bool IsExecuted;
        private bool IsAddnew;
        private bool IsEdited;
        private bool IsDeleted;
        private bool IsPrinted;
        private bool IsChecked;
        private bool IsOutput;
        private DataTable ListBox_UserDataSource;
        private DataTable ListBox_MenuItemDataSource;

        /// <summary>
        /// The two list-source properties keep whatever DataTable reference is assigned, without
        /// copying, and return null until set.
        /// </summary>
        public DataTable listbox_userdatasource
        {
            get { return ListBox_UserDataSource; }

            set { ListBox_UserDataSource = value; }
        }
        /// <summary>
        /// The property is spelled listbox_nenuitemdatasource and wraps ListBox_MenuItemDataSource;
        /// callers must use that exact spelling.
        /// </summary>
        public DataTable listbox_nenuitemdatasource
        {
            get { return ListBox_MenuItemDataSource; }
            set { ListBox_MenuItemDataSource = value; }
        }

       public string userno
       {
           set { UserNO = value; }
           get { return UserNO; }
       }

       public int menuitem
       {
           set { MenuItem = value; }
           get { return MenuItem; }
       }

       public bool isexecuted
       {
           set { IsExecuted = value; }
           get { return IsExecuted; }
       }

       public bool isaddnew
       {
           set { IsAddnew = value; }
           get { return IsAddnew; }
       }

       public bool isedited
       {
           set { IsEdited = value; }
           get { return IsEdited; }
       }

       public bool isdeleted
       {
           set { IsDeleted = value; }
           get { return IsDeleted; }
       }

       public bool isprinted
       {
           set { IsPrinted = value; }
           get { return IsPrinted; }
       }

       public bool ischecked
       {
           set { IsChecked = value; }
           get { return IsChecked; }
       }

       public bool isoutput
       {
           set { IsOutput = value; }
           get { return IsOutput; }
       }

    }
}
