/*
 * Tests of LIM_RE410_Functions through its public members, created as a caller does. The class
 * keeps its files in the folder of the process's main module, so the tests find them there and
 * set up each file that they need themselves. The files are shared, so the tests run one at a
 * time. A warning box is modal: Run_Closing_Box closes it from Application.Idle and returns its
 * title.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using LIM_RE410_NSP;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LIM_RE410_Tests
{
    /// <summary>
    /// One short test a job, then the rules and error paths that the jobs rest on.
    /// </summary>
    public class LIM_RE410_Functions_Tests
    {
        private static readonly string App_Folder = Path.GetDirectoryName(Process.GetCurrentProcess().MainModule.FileName);
        private static readonly string Settings_File = Path.Combine(App_Folder, "LIM_RE410_Settings.xml");
        private static readonly string[] Language_Files =
        {
            Path.Combine(App_Folder, "LIM_RE410_ENGLISH.xml"),
            Path.Combine(App_Folder, "LIM_RE410_PORTUGUÊS.xml"),
            Path.Combine(App_Folder, "LIM_RE410_ESPAÑOL.xml"),
        };

        /// <summary>
        /// Deletes the settings file and the three language files, so the next instance writes
        /// them anew.
        /// </summary>
        private static void Delete_Files()
        {
            File.Delete(Settings_File);
            foreach (string File_Name in Language_Files)
            {
                File.Delete(File_Name);
            }
        }

        /// <summary>
        /// Loads an XML file, lets the caller change it, and saves it back.
        /// </summary>
        private static void Edit_File(string File_Name, Action<XmlDocument> Edit)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(File_Name);
            Edit(doc);
            doc.Save(File_Name);
        }

        /// <summary>
        /// Runs the action while an Application.Idle handler closes the first open form, and
        /// returns that form's title, or null when no box was shown.
        /// </summary>
        private static string Run_Closing_Box(Action Action_To_Run)
        {
            string Title = null;
            EventHandler Close_Box = (sender, args) =>
            {
                Form Box = Application.OpenForms.Cast<Form>().FirstOrDefault();
                if (Box != null)
                {
                    Title = Box.Text;
                    Box.Close();
                }
            };

            Application.Idle += Close_Box;
            try
            {
                Action_To_Run();
            }
            finally
            {
                Application.Idle -= Close_Box;
            }
            return Title;
        }

        [Fact]
        public void Start_Up_Writes_The_Four_Files_And_Chooses_English()
        {
            Delete_Files();

            LIM_RE410_Functions Functions = new LIM_RE410_Functions();

            Assert.True(File.Exists(Settings_File));
            Assert.All(Language_Files, File_Name => Assert.True(File.Exists(File_Name), File_Name));
            Assert.Equal("ENGLISH", Functions.Language_Selected);
        }

        [Fact]
        public void Get_Translation_Phrase_Gives_The_Text_Of_The_Chosen_Language()
        {
            Delete_Files();
            LIM_RE410_Functions Functions = new LIM_RE410_Functions();

            Assert.Equal("Port Name:", Functions.Get_Translation_Phrase("PORTNAME"));
        }

        [Fact]
        public void Get_Language_Selected_Returns_The_Stored_Choice()
        {
            Delete_Files();
            LIM_RE410_Functions Functions = new LIM_RE410_Functions();
            Edit_File(Settings_File, doc => doc.DocumentElement["LANG_CHOSEN"].InnerText = "PORTUGUÊS");

            Assert.Equal("PORTUGUÊS", Functions.Get_Language_Selected());
        }

        [Fact]
        public void Set_Language_Selected_Changes_Lookups_And_Is_Kept()
        {
            Delete_Files();
            LIM_RE410_Functions Functions = new LIM_RE410_Functions();

            Functions.Set_Language_Selected("Español");

            Assert.Equal("Puerto:", Functions.Get_Translation_Phrase("PORTNAME"));
            XmlDocument doc = new XmlDocument();
            doc.Load(Settings_File);
            Assert.Equal("ESPAÑOL", doc.DocumentElement["LANG_CHOSEN"].InnerText);
            Assert.Equal("ESPAÑOL", new LIM_RE410_Functions().Language_Selected);
        }

        /// <summary>
        /// A settings file holding a stored choice is rebuilt, and the choice goes back to
        /// ENGLISH, when its VERSION differs, is missing, or cannot be read as the class expects.
        /// </summary>
        [Theory]
        [InlineData("other version")]
        [InlineData("no version")]
        [InlineData("comment under root")]
        public void A_File_Without_The_Product_Version_Is_Rebuilt(string Fault)
        {
            Delete_Files();
            new LIM_RE410_Functions().Set_Language_Selected("Español");
            string Product_Version = null;
            Edit_File(Settings_File, doc =>
            {
                XmlElement Version = doc.DocumentElement["VERSION"];
                Product_Version = Version.InnerText;
                if (Fault == "other version")
                {
                    Version.InnerText = Product_Version + ".old";
                }
                else if (Fault == "no version")
                {
                    doc.DocumentElement.RemoveChild(Version);
                }
                else
                {
                    doc.DocumentElement.PrependChild(doc.CreateComment("note"));
                }
            });

            LIM_RE410_Functions Functions = new LIM_RE410_Functions();

            Assert.Equal("ENGLISH", Functions.Language_Selected);
            XmlDocument Rebuilt = new XmlDocument();
            Rebuilt.Load(Settings_File);
            Assert.Equal(Product_Version, Rebuilt.DocumentElement["VERSION"].InnerText);
        }

        [Fact]
        public void Get_Translation_Phrase_Gives_Empty_For_An_Unknown_Key_Or_A_Missing_File()
        {
            Delete_Files();
            LIM_RE410_Functions Functions = new LIM_RE410_Functions();

            Assert.Equal("", Functions.Get_Translation_Phrase("NO_SUCH_KEY"));

            Functions.Language_Selected = "Klingon";
            string Phrase = null;
            string Title = Run_Closing_Box(() => Phrase = Functions.Get_Translation_Phrase("PORTNAME"));

            Assert.Equal("Loading Translation File KLINGON.xml", Title);
            Assert.Equal("", Phrase);
        }

        [Fact]
        public void Get_Language_Selected_Falls_Back_To_English_Without_A_Settings_File()
        {
            Delete_Files();
            LIM_RE410_Functions Functions = new LIM_RE410_Functions();
            File.Delete(Settings_File);

            string Language = null;
            string Title = Run_Closing_Box(() => Language = Functions.Get_Language_Selected());

            Assert.Equal("Getting Language Selected", Title);
            Assert.Equal("English", Language);
        }

        [Fact]
        public void Set_Language_Selected_With_Null_Warns_And_Keeps_The_Language()
        {
            Delete_Files();
            LIM_RE410_Functions Functions = new LIM_RE410_Functions();

            string Title = Run_Closing_Box(() => Functions.Set_Language_Selected(null));

            Assert.Equal("Setting Language Selected", Title);
            Assert.Equal("ENGLISH", Functions.Language_Selected);
        }

        [Fact]
        public void The_Three_Language_Files_Hold_The_Same_Keys()
        {
            Delete_Files();
            new LIM_RE410_Functions();

            string[][] Keys = Language_Files.Select(File_Name =>
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(File_Name);
                return doc.DocumentElement.ChildNodes.Cast<XmlNode>().Select(node => node.Name).ToArray();
            }).ToArray();

            Assert.True(Keys[0].Length > 1);
            Assert.Equal(Keys[0], Keys[1]);
            Assert.Equal(Keys[0], Keys[2]);
        }
    }
}
