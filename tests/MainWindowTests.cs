/*
 * Exercises the file-loading window end to end through the Ui helpers. Each test makes a fresh
 * temporary root with Ui.Root, writes proposal files with Ui.Proposal, then opens the real window
 * with Ui.Drive, whose steps run on timer ticks inside the window's message loop and must close
 * it. Values seen in the steps are copied into locals and asserted after Drive returns, so a
 * failing step surfaces as Drive's wrapped exception. Every dialog the window shows is recorded in
 * Ui.Messages as kind:text.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using GeneXus.Application;
using GeneXus.Programs;
using Xunit;

public class MainWindowTests
{
   [Fact]
   public void StartListsTheSavedProposalsOfTheConfiguredFolder()
   {
      string root = Ui.Root();
      // Clears the path Root set, so the window can reach the temporary root only through the
      // \config: argument passed to Main below.
      GeneXus.Configuration.Config.ConfigFileName = null;
      Ui.Proposal(root + "/BrirevelProposta/gravados/7.xml", 7, 15, 1, 2, 3);
      Ui.Proposal(root + "/BrirevelProposta/gravados/9.xml", 9, 4, 1, 2);
      string[] rows = null;
      Ui.Drive(() => Assert.Equal(0, uwcarregar_arquivo.Main(new[] { "\\config:" + root + "/test.config" })), () => {
         DataGridView grid = Ui.Grid(Ui.Window("WCarregar_Arquivo"));
         // Each row is read as columns 1 to 3, which are the number, year and path. File 7 holds
         // three items, so it yields three identical rows, and file 9 yields two.
         rows = grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value + " " + r.Cells[2].Value + " " + r.Cells[3].Value).ToArray();
         Ui.Window("WCarregar_Arquivo").Close();
      });
      string seven = "15 2026 " + root + "/BrirevelProposta/gravados/7.xml", nine = "4 2026 " + root + "/BrirevelProposta/gravados/9.xml";
      Assert.Equal(new[] { seven, seven, seven, nine, nine }, rows);
   }

   [Fact]
   public void AMissingOrEmptySavedFolderListsNothing()
   {
      string root = Ui.Root();
      int count = -1;
      // Root leaves the saved folder empty, so the first opening lists no rows.
      Ui.Drive(Ui.Open, () => { count = Ui.Grid(Ui.Window("WCarregar_Arquivo")).RowCount; Ui.Window("WCarregar_Arquivo").Close(); });
      Assert.Equal(0, count);
      // With the folder deleted, the window must still list nothing and show no message.
      Directory.Delete(root + "/BrirevelProposta/gravados");
      Ui.Drive(Ui.Open, () => { count = Ui.Grid(Ui.Window("WCarregar_Arquivo")).RowCount; Ui.Window("WCarregar_Arquivo").Close(); });
      Assert.Equal(0, count);
      Assert.Empty(Ui.Messages);
   }

   [Fact]
   public void ChoosingAFileOpensTheImportFolderAndFillsTheEditBox()
   {
      // The file dialog stub answers every prompt with /data/pregao.xml.
      string root = Ui.Root("/data/pregao.xml");
      string text = null;
      Ui.Drive(Ui.Open, () => {
         Form window = Ui.Window("WCarregar_Arquivo");
         // The control at this position opens the file prompt. The assertions below show that the
         // prompt is given the importados folder and that its answer lands in the edit box at
         // 169,138.
         Ui.Click(Ui.At(window, 622, 128));
         text = Ui.At(window, 169, 138).Text;
         window.Close();
      });
      Assert.Equal(new[] { "file:" + root + "/BrirevelProposta/importados" }, Ui.Messages);
      Assert.Equal("/data/pregao.xml", text);
   }

   [Fact]
   public void ImportRefusesAnEmptyPathAndATenderAlreadyListed()
   {
      string root = Ui.Root();
      // Both files carry tender id 7, so importing the second counts as already listed even though
      // its path and items differ.
      Ui.Proposal(root + "/BrirevelProposta/gravados/7.xml", 7, 15, 1);
      Ui.Proposal(root + "/BrirevelProposta/importados/other.xml", 7, 15, 1, 2);
      Ui.Drive(Ui.Open, () => {
         Form window = Ui.Window("WCarregar_Arquivo");
         // The first click, with the edit box still empty, gives the first message. The second
         // click, with a path filled in, gives the second.
         Ui.Click(Ui.At(window, 269, 199));
         Ui.At(window, 169, 138).Text = root + "/BrirevelProposta/importados/other.xml";
         Ui.Click(Ui.At(window, 269, 199));
         window.Close();
      });
      Assert.Equal(new[] { "msg:Arquivo deve ser informado.", "msg:Arquivo já foi importado." }, Ui.Messages);
   }

   [Fact]
   public void ReloadListsTheFilesSavedSinceTheStart()
   {
      string root = Ui.Root();
      int before = -1, after = -1;
      Ui.Drive(Ui.Open, () => {
         Form window = Ui.Window("WCarregar_Arquivo");
         before = Ui.Grid(window).RowCount;
         // This file is written after the window has loaded, so the grid shows it only once the
         // button at 547,311 reloads. Its two items give two rows.
         Ui.Proposal(root + "/BrirevelProposta/gravados/3.xml", 3, 8, 1, 2);
         Ui.Click(Ui.At(window, 547, 311));
         after = Ui.Grid(window).RowCount;
         window.Close();
      });
      Assert.Equal(0, before);
      Assert.Equal(2, after);
   }

   [Fact]
   public void TheExitButtonAndTheCloseBoxCloseTheWindow()
   {
      Ui.Root();
      Ui.Drive(Ui.Open, () => Ui.Click(Ui.At(Ui.Window("WCarregar_Arquivo"), 436, 199)));
      Ui.Drive(Ui.Open, () => Ui.Window("WCarregar_Arquivo").Close());
      // Both ways of closing must leave no visible form behind.
      Assert.Empty(Application.OpenForms.Cast<Form>().Where(f => f.Visible));
   }

   [Fact]
   public void AClickOnAColumnTitleSortsByThatColumn()
   {
      string root = Ui.Root();
      Ui.Proposal(root + "/BrirevelProposta/gravados/1.xml", 1, 30, 1);
      Ui.Proposal(root + "/BrirevelProposta/gravados/2.xml", 2, 10, 1);
      Ui.Proposal(root + "/BrirevelProposta/gravados/3.xml", 3, 20, 1);
      string[] ascending = null, descending = null;
      Ui.Drive(Ui.Open, () => {
         Form window = Ui.Window("WCarregar_Arquivo");
         DataGridView grid = Ui.Grid(window);
         // Row index -1 with column 1 is the header of the number column. Raising the handler
         // twice sorts ascending and then descending, so the numbers 30, 10 and 20 become 10, 20,
         // 30 and then 30, 20, 10.
         EventArgs title = new DataGridViewCellMouseEventArgs(1, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
         Ui.Raise(grid, "OnColumnHeaderMouseClick", title);
         ascending = Ui.Column(grid, 1);
         Ui.Raise(grid, "OnColumnHeaderMouseClick", title);
         descending = Ui.Column(grid, 1);
         window.Close();
      });
      Assert.Equal(new[] { "10", "20", "30" }, ascending);
      Assert.Equal(new[] { "30", "20", "10" }, descending);
   }

   [Fact]
   public void SubmitOpensTheWindowOnAnotherThreadAndReturnsAtOnce()
   {
      Ui.Root();
      // executeSubmit must return before the window exists, so the test polls OpenForms every 100
      // ms for at most about 10 seconds.
      new wcarregar_arquivo(new GxContext()).executeSubmit();
      Form window = null;
      for (int i = 0; i < 100 && window == null; i++)
      {
         Thread.Sleep(100);
         window = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Name == "WCarregar_Arquivo" && f.Visible);
      }
      Assert.NotNull(window);
      // The form belongs to another thread, so Close is marshalled to that thread with Invoke.
      // Disposal is then awaited for up to about 5 seconds.
      window.Invoke(new Action(window.Close));
      for (int i = 0; i < 50 && !window.IsDisposed; i++)
      {
         Thread.Sleep(100);
      }
      Assert.True(window.IsDisposed);
   }
}
