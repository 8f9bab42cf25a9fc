/*
 * Checks the proposal-entry window that the loading window opens. Importing an unlisted tender
 * opens it for editing, and saving writes a file under gravados named after the tender id. The
 * open icon of a saved row shows that file read-only. Both tests pass two steps to Ui.Drive, and
 * the second step runs inside the proposal window that the first step's action opens.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

public class ProposalWindowTests
{
   [Fact]
   public void ImportingANewTenderSavesTheProposalFilledIn()
   {
      string root = Ui.Root();
      string file = root + "/BrirevelProposta/importados/pregao.xml";
      // The file holds tender id 12 and number 33, with three items that Ui.Proposal writes with
      // quantity 3 each.
      Ui.Proposal(file, 12, 33, 1, 2, 3);
      bool[] readOnly = null;
      int rows = -1;
      Ui.Drive(Ui.Open, () => {
         Form window = Ui.Window("WCarregar_Arquivo");
         Ui.At(window, 169, 138).Text = file;
         // The import click opens the proposal window, and the next timer tick runs the second
         // step inside it. This step resumes only after that window closes. By then the grid shows
         // 3 rows, and a second import of the same file is refused with the one message asserted
         // below.
         Ui.Click(Ui.At(window, 269, 199));
         rows = Ui.Grid(window).RowCount;
         Ui.Click(Ui.At(window, 269, 199));
         window.Close();
      }, () => {
         Form proposal = Ui.Window("WLancamento_Proposta");
         DataGridView grid = Ui.Grid(proposal);
         readOnly = grid.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.ReadOnly).ToArray();
         Ui.Type(grid, 4, 0, "Acme");
         // Typing a value in column 7 recomputes column 8 from the quantity. In the first row 3 ×
         // 12.50 gives 37.50, and in the second row 3 × 2 gives the Total of 6 checked in the
         // saved file.
         Ui.Type(grid, 7, 0, "12.50");
         Ui.Type(grid, 7, 1, "2");
         Assert.Equal("37.50", Convert.ToString(grid[8, 0].Value));
         Ui.Click(proposal.Controls[0].Controls.OfType<Button>().Single(b => b.Text == "Gravar"));
      });
      // Only columns 4 and 7, the two typed into above, are open to editing.
      Assert.Equal(new[] { true, true, true, true, false, true, true, false, true, true }, readOnly);
      Assert.Equal(3, rows);
      string saved = File.ReadAllText(root + "/BrirevelProposta/gravados/12.xml");
      Assert.Contains("<Marca>Acme</Marca>", saved);
      Assert.Contains("<Total>37.50</Total>", saved);
      Assert.Contains("<Total>6</Total>", saved);
      Assert.Equal(new[] { "msg:Arquivo já foi importado." }, Ui.Messages);
   }

   [Fact]
   public void TheOpenIconShowsASavedProposalReadOnly()
   {
      string root = Ui.Root();
      string file = root + "/BrirevelProposta/gravados/5.xml";
      File.WriteAllText(file, "<sdt_pregao_proposta xmlns=\"Proposta\"><sdt_pregao_propostaItem><licitacao_id>5</licitacao_id><licitacao_num>21</licitacao_num><seq>1</seq>"
         + "<Marca>Zeta</Marca><Quantidade>3</Quantidade><Valor>12.50</Valor><Total>37.50</Total></sdt_pregao_propostaItem></sdt_pregao_proposta>");
      string shown = null;
      bool editable = true, canSave = true;
      Ui.Drive(Ui.Open, () => {
         DataGridView grid = Ui.Grid(Ui.Window("WCarregar_Arquivo"));
         // Column 4 of the loading grid holds the open icon. The cell is made current before its
         // click handler is raised directly.
         grid.CurrentCell = grid[4, 0];
         Ui.Raise(grid, "OnCellClick", new DataGridViewCellEventArgs(4, 0));
         Ui.Window("WCarregar_Arquivo").Close();
      }, () => {
         Form proposal = Ui.Window("WLancamento_Proposta");
         DataGridView grid = Ui.Grid(proposal);
         shown = grid[4, 0].Value + " " + grid[6, 0].Value + " " + grid[7, 0].Value + " " + grid[8, 0].Value;
         // In this mode no cell is editable and the Gravar button is hidden, so Sair is the only
         // way out.
         editable = grid.Rows[0].Cells.Cast<DataGridViewCell>().Any(c => !c.ReadOnly);
         canSave = proposal.Controls[0].Controls.OfType<Button>().Single(b => b.Text == "Gravar").Visible;
         Ui.Click(proposal.Controls[0].Controls.OfType<Button>().Single(b => b.Text == "Sair"));
      });
      Assert.Equal("Zeta 3 12.50 37.50", shown);
      Assert.False(editable);
      Assert.False(canSave);
   }
}
