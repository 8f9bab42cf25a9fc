using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Drives the program's real windows from a timer inside their message loop.</summary>
static class Ui
{
   public static List<string> Messages = new List<string>();

   /// <summary>
   /// A folder that the configuration maps C:\ to, with the program's saved and import folders;
   /// messages are caught and a file choice answers with the given file.
   /// </summary>
   public static string Root(string chosenFile = "")
   {
      string root = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
      Directory.CreateDirectory(root + "/BrirevelProposta/gravados");
      Directory.CreateDirectory(root + "/BrirevelProposta/importados");
      File.WriteAllText(root + "/test.config", "<configuration><appSettings><add key=\"DRIVE_ROOT\" value=\"" + root + "\"/></appSettings></configuration>");
      GeneXus.Configuration.Config.ConfigFileName = root + "/test.config";
      Messages.Clear();
      com.genexus.GXutil.dialog = (kind, text) => { Messages.Add(kind + ":" + text); return chosenFile; };
      return root;
   }

   /// <summary>Writes a tender's proposal file of the given items (seq numbers), all of quantity 3.</summary>
   public static void Proposal(string file, int id, int num, params int[] seqs)
   {
      File.WriteAllText(file, "<sdt_pregao_proposta xmlns=\"Proposta\">" + string.Concat(seqs.Select(seq =>
         "<sdt_pregao_propostaItem><licitacao_id>" + id + "</licitacao_id><licitacao_num>" + num + "</licitacao_num><licitacao_ano>2026</licitacao_ano>"
         + "<licitacao_lote_id>1</licitacao_lote_id><produto_servico_id>" + (100 + seq) + "</produto_servico_id><seq>" + seq + "</seq>"
         + "<produto_servico_descricao>Item " + seq + "</produto_servico_descricao><Quantidade>3</Quantidade></sdt_pregao_propostaItem>")) + "</sdt_pregao_proposta>");
   }

   /// <summary>
   /// Calls open, which returns when its window closes, running one step a timer tick. Each tick
   /// has a timer of its own, so that steps go on inside a modal window that a step opened.
   /// </summary>
   public static void Drive(Action open, params Action[] steps)
   {
      Exception failure = null;
      int next = 0, idle = 0;
      bool done = false;
      Action schedule = null;
      schedule = () => {
         Timer timer = new Timer() { Interval = 150 };
         timer.Tick += (s, e) => {
            timer.Dispose();
            if (done)
            {
               return;
            }
            try
            {
               schedule();
               if (failure == null && next < steps.Length)
               {
                  steps[next++]();
               }
               else if (failure != null || ++idle > 40)
               {
                  failure = failure ?? new TimeoutException("the window was still open after its steps");
                  Application.OpenForms.Cast<Form>().Last(f => f.Visible).Close();
               }
            }
            catch (Exception x)
            {
               failure = failure ?? x;
            }
         };
         timer.Start();
      };
      schedule();
      try
      {
         open();
      }
      finally
      {
         done = true;
      }
      if (failure != null)
      {
         throw new Exception("step failed", failure);
      }
   }

   /// <summary>Opens the main window as a caller does; it returns when the window closes.</summary>
   public static void Open()
   {
      new GeneXus.Programs.wcarregar_arquivo(new GeneXus.Application.GxContext()).execute();
   }

   public static Form Window(string name)
   {
      return Application.OpenForms.Cast<Form>().Last(f => f.Name == name && f.Visible);
   }

   public static DataGridView Grid(Form window)
   {
      return window.Controls[0].Controls.OfType<DataGridView>().Single();
   }

   public static Control At(Form window, int x, int y)
   {
      return window.Controls[0].Controls.Cast<Control>().First(c => c.Left == x && c.Top == y);
   }

   public static string[] Column(DataGridView grid, int col)
   {
      return grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[col].Value)).ToArray();
   }

   public static void Raise(Control control, string method, EventArgs args)
   {
      control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { args });
   }

   public static void Click(Control control)
   {
      Raise(control, "OnClick", EventArgs.Empty);
   }

   /// <summary>Types text into a grid cell as a user does: makes it current, edits it and ends the edit.</summary>
   public static void Type(DataGridView grid, int col, int row, string text)
   {
      grid.CurrentCell = grid[col, row];
      grid.BeginEdit(true);
      grid.EditingControl.Text = text;
      grid.EndEdit();
   }
}
