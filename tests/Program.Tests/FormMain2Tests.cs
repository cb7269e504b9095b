using System;
using System.Linq;
using System.Runtime.Serialization;
using System.Threading;
using System.Windows.Forms;
using time.track;
using time.track.framework;
using time.track.logic;
using Xunit;

namespace Program.Tests
{
    public partial class FormMainTests
    {
        [Fact]
        public void MenuEntryWhoseNameNoResourceHeldReadsAsWords()
        {
            Assert.True(Licence.NeedToRegister());

            AppParameters appParameters = (AppParameters)FormatterServices.GetUninitializedObject(typeof(AppParameters));
            appParameters.BrandAppName = "time.track";
            appParameters.DefaultLookAndFeel = "The Bezier";
            appParameters.PicturesLocattion = AppDomain.CurrentDomain.BaseDirectory + "Images";
            Parametro p = (Parametro)FormatterServices.GetUninitializedObject(typeof(Parametro));
            Parametro.appParameters = appParameters;
            Parametro.appLogic = new AppLogic("", appParameters.PicturesLocattion, _sql.ConnectionString(_sql.NewDatabaseName("formmain")), false, AppDomain.CurrentDomain.BaseDirectory, "PT");
            Assert.True(Parametro.LoadParametro());

            string text = null;
            Exception error = null;
            Thread ui = new Thread(() =>
            {
                try
                {
                    using (FormMain form = new FormMain(p))
                    {
                        form.Show();
                        Application.DoEvents();
                        text = form.treeViewMenu.Nodes[ListMenus.EmployeesTreatment.ToString()].Text;
                        form.Close();
                    }
                }
                catch (Exception e)
                {
                    error = e;
                }
            });
            ui.IsBackground = true;
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            Assert.True(ui.Join(TimeSpan.FromSeconds(60)), "FormMain is waiting (a message box?)");
            if (error != null)
            {
                throw new Exception("FormMain failed", error);
            }

            Assert.Equal("Employees treatment", text);
        }
    }
}
