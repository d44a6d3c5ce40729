using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AccDAL;
using Xunit;

namespace AccTests
{
    // DRights.Right_SubMenuItem as every screen calls it: form Tag, button Tag.
    public class DalRightsTests
    {
        [Fact]
        public void GrantedButtonPassesWithoutWarning()
        {
            bool granted = false;
            Assert.Null(MessageBoxShownBy(() => granted = new DRights().Right_SubMenuItem("admin", 77, 2, null)));
            Assert.True(granted);
        }

        [Fact]
        public void ButtonWithoutRightIsRefusedWithWarning()
        {
            bool granted = true;
            Assert.NotNull(MessageBoxShownBy(() => granted = new DRights().Right_SubMenuItem("admin", 77, 9, null)));
            Assert.False(granted);
        }

        // Runs the body while a timer closes any message box it opens; gives the box's text or null.
        private static string MessageBoxShownBy(Action body)
        {
            string shown = null;
            using (Timer timer = new Timer())
            {
                timer.Interval = 100;
                timer.Tick += delegate
                {
                    foreach (Form form in new List<Form>(Application.OpenForms.Cast<Form>()))
                    {
                        shown = form.Text;
                        form.Close();
                    }
                };
                timer.Start();
                body();
            }
            return shown;
        }
    }
}
