/*
 * Runs the modal proposal window for one tender. execute stores the collection and mode and starts
 * the form. screen builds the header edits, the ten-column grid and the Gravar and Sair buttons.
 * E12V052 locks every grid column except Marca and Valor and fills the header from the first item.
 * The grid's load producer calls runLoad_load03, whose loop E11V052 copies each item into the
 * AV11–AV20 variables and loads them as a row through loadToBuffer03. Editing Valor recomputes
 * that row's Total. Gravar writes every row back into the matching items, saves the collection as
 * XML and closes the window.
 */
using System;
using com.genexus.ui;
using com.genexus.uifactory;
using GeneXus.Utils;
using GeneXus.Windows;
namespace GeneXus.Programs {
	/// <summary>
	/// The proposal window of a tender. Mode 1 lets the user fill in Marca and Valor of each item
	/// and save the proposal into the saved folder; mode 2 shows a saved proposal read-only.
	/// </summary>
	public class uwlancamento_proposta : GXWorkpanel {
		public uwlancamento_proposta( GeneXus.Application.IGxContext context ,
				                      int hnd ,
   				                      com.genexus.ModelContext jContext ) : base( hnd , jContext)
		{
			this.context = context;
			// With IsMain false, cleanup leaves the shared context's connections open for the
			// caller.
			IsMain = false;
		}

		public override String getObjectName()
		{
			return "WLancamento_Proposta"  ;
		}

		public override String getFrmTitle()
		{
			return "BRIREVEL - Lançamento da Proposta"  ;
		}

		public override GXMenuBar getMenuBar()
		{
			return null ;
		}

		public override int getFrmTop()
		{
			return 0 ;
		}

		public override int getFrmLeft()
		{
			return 0 ;
		}

		public override int getFrmWidth()
		{
			return 801 ;
		}

		public override int getFrmHeight()
		{
			return 601 ;
		}

		public override String getHelpId()
		{
			return "HLP_WLancamento_Proposta.htm";
		}

		public override int getFrmBackground()
		{
			return UIFactory.getColor(15) ;
		}

		public override int getFrmForeground()
		{
			return UIFactory.getColor(8) ;
		}

		public override bool isMainProgram( )
		{
			return false;
		}

		public override bool isModal()
		{
			return true;
		}

		public override int getRefreshTimeout()
		{
			return 0 ;
		}

		public override bool getRefreshTimeoutAlways()
		{
			return true ;
		}

		public override bool getPaintAfterStart()
		{
			return true;
		}

		public override int getBorderStyle()
		{
			return 2;
		}

		public override bool getMaxButton()
		{
			return true ;
		}

		public override bool getMinButton()
		{
			return true ;
		}

		public override bool getCtrlBox()
		{
			return true ;
		}

		public override bool getShowInTaskbar()
		{
			return true ;
		}

		public override String getFormIcon()
		{
			return "favicon.ico";
		}

		public override bool getAutocenter()
		{
			return true ;
		}

		/// <summary>
		/// The collection is kept by reference: Gravar changes its items and then serialises it. A
		/// mode of 2 makes the window read-only; any other value leaves Marca and Valor editable.
		/// </summary>
		public void execute( GeneXus.Utils.IGxCollection aP0_sdt_pregao_proposta ,
		                     short aP1_Modo )
		{
			this.AV5sdt_pregao_proposta = aP0_sdt_pregao_proposta;
			this.AV6Modo = aP1_Modo;
			executePrivate();
		}

		void executePrivate()
		{
			start();
		}

		public override void standAlone( )
		{
		}

		public void runLoad_load03( )
		{
			// Once cleanup has set exitExecuted, a requested load adds no rows.
			if ( exitExecuted == true)
			{
				return  ;
			}
			// A fresh working row is set before the loop. loadToBuffer03 restores this same
			// reference after each row it adds.
			subuwlancamento_proposta03 = new subuwlancamento_proposta03();
			E11V052();
		}

		public override void GXRefresh( )
		{
			ControlsToVariables();
			subGridcontrol1.refresh();
		}

		public override void refreshEvent()
		{
		}

		public bool isLoadAtStartup_flow03()
		{
			return true ;
		}

		/// <summary>
		/// Rows that the grid creates itself start as empty subuwlancamento_proposta03 rows.
		/// </summary>
		public GXSubfileElement getNewSubfileElement_flow03( )
		{
			return new subuwlancamento_proposta03() ;
		}

		/// <summary>
		/// A column accepts input only when it is enabled. E12V052 leaves only Marca and Valor
		/// enabled, and those in mode 1 only.
		/// </summary>
		public bool getNoaccept_flow03( int col ,
		                                GXSubfileElement element ,
		                                bool enabled )
		{
			return !enabled ;
		}

		public override void GXStart( )
		{
			E12V052 ();
		}

		protected void E12V052( )
		{
			/* Start Routine */
			eventNoLevelContext();
			// Column numbers follow the cols2 order in screen: 0 product id, 1 seq, 2 code, 3
			// description, 4 Marca, 5 unit, 6 Quantidade, 7 Valor, 8 Total, 9 lote id. These calls
			// leave only 4 and 7 enabled.
			subGridcontrol1.getColumn(0).setEnabled(0);
			subGridcontrol1.getColumn(1).setEnabled(0);
			subGridcontrol1.getColumn(2).setEnabled(0);
			subGridcontrol1.getColumn(3).setEnabled(0);
			subGridcontrol1.getColumn(5).setEnabled(0);
			subGridcontrol1.getColumn(6).setEnabled(0);
			subGridcontrol1.getColumn(8).setEnabled(0);
			subGridcontrol1.getColumn(9).setEnabled(0);
			// Mode 2 also locks Marca and Valor, so getNoaccept_flow03 refuses input in every
			// column. It also hides Gravar, the only control wired to the save routine.
			if ( AV6Modo == 2 )
			{
				subGridcontrol1.getColumn(4).setEnabled(0);
				subGridcontrol1.getColumn(7).setEnabled(0);
				bttGravar.setVisible(false);
			}
			// The header comes from the first item; Item is 1-based. With an empty collection the
			// tender id, number and year stay 0, and the load loop adds no rows.
			if ( AV5sdt_pregao_proposta.Count > 0 )
			{
				AV7sdt_pregao_proposta_item = ((Sdtsdt_pregao_proposta_sdt_pregao_propostaItem)AV5sdt_pregao_proposta.Item(1));
				AV8Licitacao_id = AV7sdt_pregao_proposta_item.gxTpr_Licitacao_id;
				AV9Licitacao_num = AV7sdt_pregao_proposta_item.gxTpr_Licitacao_num;
				AV10Licitacao_ano = AV7sdt_pregao_proposta_item.gxTpr_Licitacao_ano;
			}
			// Only the number and year are shown. The id is kept for the saved file's name.
			VariablesToControls();
		}

		/// <summary>
		/// The Total of the current row is Quantidade × Valor; it is set here when the row's Valor
		/// changes, since the row keeps Total as given.
		/// </summary>
		protected void E13V052( )
		{
			// Makes the grid's current row the working row and loads its values into the AV grid
			// variables, so the product below uses that row's Quantidade and Valor.
			eventLevelContext();
			/* 'Calcular Total' Routine */
			AV19Grid_Total = AV17Grid_Quantidade*AV18Grid_Valor;
			// Writes the variables, including the new Total, back into the current row and redraws
			// that line. Without this step the row would keep its old Total.
			eventLevelResetContext();
		}

		/// <summary>
		/// Each row's Marca, Valor and Total go back into the item of the same lote, product and
		/// seq, and the proposal is saved as the tender's file in the saved folder.
		/// </summary>
		protected void E14V052( )
		{
			eventLevelContext();
			/* 'Gravar' Routine */
			AV22GXV2 = 1;
			while ( AV22GXV2 <= subGridcontrol1.getRowCount() )
			{
				// getElementAt is 0-based while the counter runs from 1 to getRowCount, hence the
				// -1.
				this.subuwlancamento_proposta03 = (subuwlancamento_proposta03)subGridcontrol1.getElementAt(AV22GXV2-1);
				subfileToVariables03();
				AV23GXV3 = 1;
				// Rows are matched to items by lote, product and seq, not by position, so a grid
				// re-sorted by a header click still writes to the right items. Every item that
				// matches is updated, so duplicate keys all receive the same values. An item with
				// no matching row keeps its file values.
				while ( AV23GXV3 <= AV5sdt_pregao_proposta.Count )
				{
					AV7sdt_pregao_proposta_item = ((Sdtsdt_pregao_proposta_sdt_pregao_propostaItem)AV5sdt_pregao_proposta.Item(AV23GXV3));
					if ( ( AV7sdt_pregao_proposta_item.gxTpr_Licitacao_lote_id == AV20Grid_licitacao_lote_id ) && ( AV7sdt_pregao_proposta_item.gxTpr_Produto_servico_id == AV11Grid_produto_servico_id ) && ( AV7sdt_pregao_proposta_item.gxTpr_Seq == AV12Grid_seq ) )
					{
						AV7sdt_pregao_proposta_item.gxTpr_Marca = AV15Grid_Marca;
						AV7sdt_pregao_proposta_item.gxTpr_Valor = AV18Grid_Valor;
						AV7sdt_pregao_proposta_item.gxTpr_Total = AV19Grid_Total;
					}
					AV23GXV3 = AV23GXV3+1;
				}
				AV22GXV2 = AV22GXV2+1;
			}
			// The file is named after the first item's tender id. For example, id 42 gives
			// C:\BrirevelProposta\gravados\42.xml, and an empty collection gives 0.xml.
			AV24File.Source = "C:\\BrirevelProposta\\gravados\\" + AV8Licitacao_id.ToString() + ".xml";
			// Serialises with root sdt_pregao_proposta in namespace Proposta, the same names used
			// by the item type's XML mapping.
			AV24File.WriteAllText(AV5sdt_pregao_proposta.ToXml(false, true, "sdt_pregao_proposta", "Proposta"), "");
			// Closing comes after the write, so Gravar both saves and leaves the window.
			if (canCleanup())
			{
				returnInSub = true;
				cleanup();
			}
		}

		protected void E15V052( )
		{
			eventLevelContext();
			/* 'Sair' Routine */
			if (canCleanup())
			{
				returnInSub = true;
				cleanup();
			}
		}

		public void loadToBuffer03( )
		{
			// The working row is saved and restored around the add, so an event using
			// subuwlancamento_proposta03 is not left pointing at the newly loaded row.
			subuwlancamento_proposta03 rowInGrid = this.subuwlancamento_proposta03;
			this.subuwlancamento_proposta03 = new subuwlancamento_proposta03();
			variablesToSubfile03();
			subGridcontrol1.addElement(this.subuwlancamento_proposta03);
			this.subuwlancamento_proposta03 = rowInGrid;
		}

		/// <summary>
		/// This is the grid load loop: one row for each item of the proposal.
		/// </summary>
		void E11V052( )
		{
			// AV21GXV1 runs from 1 to Count because collection items are 1-based.
			AV21GXV1 = 1;
			while ( AV21GXV1 <= AV5sdt_pregao_proposta.Count )
			{
				AV7sdt_pregao_proposta_item = ((Sdtsdt_pregao_proposta_sdt_pregao_propostaItem)AV5sdt_pregao_proposta.Item(AV21GXV1));
				AV11Grid_produto_servico_id = AV7sdt_pregao_proposta_item.gxTpr_Produto_servico_id;
				AV12Grid_seq = AV7sdt_pregao_proposta_item.gxTpr_Seq;
				AV13Grid_produto_servico_codigo = AV7sdt_pregao_proposta_item.gxTpr_Produto_servico_codigo;
				AV14Grid_produto_servico_descricao = AV7sdt_pregao_proposta_item.gxTpr_Produto_servico_descricao;
				AV15Grid_Marca = AV7sdt_pregao_proposta_item.gxTpr_Marca;
				AV16Grid_unidade_medida_descricao = AV7sdt_pregao_proposta_item.gxTpr_Unidade_medida_descricao;
				AV17Grid_Quantidade = AV7sdt_pregao_proposta_item.gxTpr_Quantidade;
				AV18Grid_Valor = AV7sdt_pregao_proposta_item.gxTpr_Valor;
				AV19Grid_Total = AV7sdt_pregao_proposta_item.gxTpr_Total;
				AV20Grid_licitacao_lote_id = AV7sdt_pregao_proposta_item.gxTpr_Licitacao_lote_id;
				// Each of the ten variables that variablesToSubfile03 reads has been set above, so
				// the row built from them reflects only this item.
				subGridcontrol1.loadCommand();
				AV21GXV1 = AV21GXV1+1;
			}
		}

		protected void closeCursors03( )
		{
		}

		public override void screen()
		{
			// The panel matches getFrmWidth and getFrmHeight, 801 by 601.
			GXPanel1 = new GXPanel(this, 10, 10, 801, 601);
			setIBackground(UIFactory.getColor(15));
			setIForeground(UIFactory.getColor(8));
			GXPanel1.setPixelsPerInch(96, 96);
			GXPanel1.refreshFrame();
			edtavLicitacao_num = new GUIObjectInt(new GXEdit(8, "ZZZZZZZ9", UIFactory.getFont("Verdana", 0, 8), 120, 37, 80, 21, GXPanel1, false, 0, com.genexus.GXTypeConstants.NUMERIC, false, false), GXPanel1, 120, 37, 80, 21, UIFactory.getColor(5), UIFactory.getColor(8), UIFactory.getFont("Verdana", 0, 8), true, "AV9Licitacao_num");
			// The header edits are disabled because ControlsToVariables never reads them back.
			edtavLicitacao_num.setEnabled(0);
			edtavLicitacao_ano = new GUIObjectShort(new GXEdit(4, "ZZZ9", UIFactory.getFont("Verdana", 0, 8), 260, 37, 50, 21, GXPanel1, false, 0, com.genexus.GXTypeConstants.NUMERIC, false, false), GXPanel1, 260, 37, 50, 21, UIFactory.getColor(5), UIFactory.getColor(8), UIFactory.getFont("Verdana", 0, 8), true, "AV10Licitacao_ano");
			edtavLicitacao_ano.setEnabled(0);
			bool nativeSubFile2 = false;
			// The array index of each definition is the column number that E12V052 and
			// updateAttributes pass to getColumn.
			com.genexus.ui.GXColumnDefinition[] cols2 	= new com.genexus.ui.GXColumnDefinition[10];
			cols2[0] = new GXColumnDefinition(new GUIObjectInt(new GXEdit(8, "ZZZZZZZ9", UIFactory.getFont("Tahoma", 0, 8), 10, 10, 63, 18, GXPanel1, false, 0, com.genexus.GXTypeConstants.NUMERIC, false, false), null, 0, 0, 62, 17, UIFactory.getColor(5), UIFactory.getColor(8), UIFactory.getFont("Tahoma", 0, 8), false, "AV11Grid_produto_servico_id"), "produto_servico_id", UIFactory.getColor(8), UIFactory.getColor(15), 62, UIFactory.getFont("Microsoft Sans Serif", 0, 8), false, false);
			cols2[1] = new GXColumnDefinition(new GUIObjectInt(new GXEdit(8, "ZZZZZZZ9", UIFactory.getFont("Tahoma", 0, 8), 10, 10, 41, 18, GXPanel1, false, 0, com.genexus.GXTypeConstants.NUMERIC, false, false), null, 0, 0, 40, 17, UIFactory.getColor(5), UIFactory.getColor(8), UIFactory.getFont("Tahoma", 0, 8), true, "AV12Grid_seq"), "Item", UIFactory.getColor(8), UIFactory.getColor(15), 40, UIFactory.getFont("Microsoft Sans Serif", 0, 8), true, true);
			cols2[2] = new GXColumnDefinition(new GUIObjectInt(new GXEdit(8, "ZZZZZZZ9", UIFactory.getFont("Tahoma", 0, 8), 10, 10, 61, 18, GXPanel1, false, 0, com.genexus.GXTypeConstants.NUMERIC, false, false), null, 0, 0, 60, 17, UIFactory.getColor(5), UIFactory.getColor(8), UIFactory.getFont("Tahoma", 0, 8), true, "AV13Grid_produto_servico_codigo"), "Código", UIFactory.getColor(8), UIFactory.getColor(15), 60, UIFactory.getFont("Microsoft Sans Serif", 0, 8), true, true);
			cols2[3] = new GXColumnDefinition(new GUIObjectString(new GXEdit(255, "", UIFactory.getFont("Tahoma", 0, 8), 10, 10, 251, 18, GXPanel1, false, 0, com.genexus.GXTypeConstants.VARCHAR, false, false), null, 0, 0, 250, 17, UIFactory.getColor(5), UIFactory.getColor(8), UIFactory.getFont("Tahoma", 0, 8), true, "AV14Grid_produto_servico_descricao"), "Descrição", UIFactory.getColor(8), UIFactory.getColor(15), 250, UIFactory.getFont("Microsoft Sans Serif", 0, 8), true, true);
			cols2[4] = new GXColumnDefinition(new GUIObjectString(new GXEdit(60, "", UIFactory.getFont("Tahoma", 0, 8), 10, 10, 121, 18, GXPanel1, false, 0, com.genexus.GXTypeConstants.VARCHAR, false, false), null, 0, 0, 120, 17, UIFactory.getColor(5), UIFactory.getColor(8), UIFactory.getFont("Tahoma", 0, 8), true, "AV15Grid_Marca"), "Marca", UIFactory.getColor(8), UIFactory.getColor(15), 120, UIFactory.getFont("Microsoft Sans Serif", 0, 8), true, true);
			cols2[5] = new GXColumnDefinition(new GUIObjectString(new GXEdit(20, "", UIFactory.getFont("Tahoma", 0, 8), 10, 10, 61, 18, GXPanel1, false, 0, com.genexus.GXTypeConstants.VARCHAR, false, false), null, 0, 0, 60, 17, UIFactory.getColor(5), UIFactory.getColor(8), UIFactory.getFont("Tahoma", 0, 8), true, "AV16Grid_unidade_medida_descricao"), "Unidade", UIFactory.getColor(8), UIFactory.getColor(15), 60, UIFactory.getFont("Microsoft Sans Serif", 0, 8), true, true);
			cols2[6] = new GXColumnDefinition(new GUIObjectDecimal2(new GXEdit(12, "ZZZZZZZZ9.99", UIFactory.getFont("Tahoma", 0, 8), 10, 10, 71, 18, GXPanel1, false, 0, com.genexus.GXTypeConstants.NUMERIC, false, false), null, 0, 0, 70, 17, UIFactory.getColor(5), UIFactory.getColor(8), UIFactory.getFont("Tahoma", 0, 8), true, "AV17Grid_Quantidade"), "Quantidade", UIFactory.getColor(8), UIFactory.getColor(15), 70, UIFactory.getFont("Microsoft Sans Serif", 0, 8), true, true);
			cols2[7] = new GXColumnDefinition(new GUIObjectDecimal2(new GXEdit(12, "ZZZZZZZZ9.99", UIFactory.getFont("Tahoma", 0, 8), 10, 10, 71, 18, GXPanel1, false, 0, com.genexus.GXTypeConstants.NUMERIC, false, false), null, 0, 0, 70, 17, UIFactory.getColor(5), UIFactory.getColor(8), UIFactory.getFont("Tahoma", 0, 8), true, "AV18Grid_Valor"), "Valor", UIFactory.getColor(8), UIFactory.getColor(15), 70, UIFactory.getFont("Microsoft Sans Serif", 0, 8), true, true);
			cols2[8] = new GXColumnDefinition(new GUIObjectDecimal2(new GXEdit(14, "ZZZZZZZZZZ9.99", UIFactory.getFont("Tahoma", 0, 8), 10, 10, 81, 18, GXPanel1, false, 0, com.genexus.GXTypeConstants.NUMERIC, false, false), null, 0, 0, 80, 17, UIFactory.getColor(5), UIFactory.getColor(8), UIFactory.getFont("Tahoma", 0, 8), true, "AV19Grid_Total"), "Total", UIFactory.getColor(8), UIFactory.getColor(15), 80, UIFactory.getFont("Microsoft Sans Serif", 0, 8), true, true);
			cols2[9] = new GXColumnDefinition(new GUIObjectInt(new GXEdit(8, "ZZZZZZZ9", UIFactory.getFont("Tahoma", 0, 8), 10, 10, 63, 18, GXPanel1, false, 0, com.genexus.GXTypeConstants.NUMERIC, false, false), null, 0, 0, 62, 17, UIFactory.getColor(5), UIFactory.getColor(8), UIFactory.getFont("Tahoma", 0, 8), false, "AV20Grid_licitacao_lote_id"), "licitacao_lote_id", UIFactory.getColor(8), UIFactory.getColor(15), 62, UIFactory.getFont("Microsoft Sans Serif", 0, 8), false, false);
			// The grid gets this window's load producer and flow. These route loading, buffering
			// and input decisions back to runLoad_load03, loadToBuffer03 and getNoaccept_flow03.
			addSubfile(subGridcontrol1 = new GXSubfile(new WLancamento_Proposta_load03(this), new WLancamento_Proposta_flow03(this), nativeSubFile2, cols2, 10, 18, GXPanel1, 20, 80, 761, 420, 17));
			subGridcontrol1.addFocusListener(this);
			subGridcontrol1.setSortOnClick(true);
			lblLabelcontrol1 = UIFactory.getLabel(GXPanel1, "Licitação:", 0, int.MaxValue, UIFactory.getColor(8), UIFactory.getFont("Verdana", 0, 8), false, 0, 40, 40, 78, 14);
			lblLabelcontrol2 = UIFactory.getLabel(GXPanel1, "Ano:", 0, int.MaxValue, UIFactory.getColor(8), UIFactory.getFont("Verdana", 0, 8), false, 0, 220, 40, 38, 14);
			bttGravar = UIFactory.getGXButton(GXPanel1, "Gravar", 560, 520, 100, 30);
			bttGravar.addActionListener(this);
			bttSair = UIFactory.getGXButton(GXPanel1, "Sair", 680, 520, 100, 30);
			bttSair.addActionListener(this);
			focusManager.setControlList(new IFocusableControl[] {
						subGridcontrol1
			});
		}

		public override void setFocusFirst()
		{
			setFocus(subGridcontrol1, true);
		}

		public override void reloadDynamicLists(int id)
		{
		}

		/// <summary>
		/// Uses the same ten variables as subfileToVariables03. A new grid column needs a line in
		/// both methods.
		/// </summary>
		protected void variablesToSubfile03( )
		{
			this.subuwlancamento_proposta03.setVGrid_produto_servico_id(AV11Grid_produto_servico_id);
			this.subuwlancamento_proposta03.setVGrid_seq(AV12Grid_seq);
			this.subuwlancamento_proposta03.setVGrid_produto_servico_codigo(AV13Grid_produto_servico_codigo);
			this.subuwlancamento_proposta03.setVGrid_produto_servico_descricao(AV14Grid_produto_servico_descricao);
			this.subuwlancamento_proposta03.setVGrid_Marca(AV15Grid_Marca);
			this.subuwlancamento_proposta03.setVGrid_unidade_medida_descricao(AV16Grid_unidade_medida_descricao);
			this.subuwlancamento_proposta03.setVGrid_Quantidade(AV17Grid_Quantidade);
			this.subuwlancamento_proposta03.setVGrid_Valor(AV18Grid_Valor);
			this.subuwlancamento_proposta03.setVGrid_Total(AV19Grid_Total);
			this.subuwlancamento_proposta03.setVGrid_licitacao_lote_id(AV20Grid_licitacao_lote_id);
		}

		protected void subfileToVariables03	()
		{
			AV11Grid_produto_servico_id = this.subuwlancamento_proposta03.getVGrid_produto_servico_id();
			AV12Grid_seq = this.subuwlancamento_proposta03.getVGrid_seq();
			AV13Grid_produto_servico_codigo = this.subuwlancamento_proposta03.getVGrid_produto_servico_codigo();
			AV14Grid_produto_servico_descricao = this.subuwlancamento_proposta03.getVGrid_produto_servico_descricao();
			AV15Grid_Marca = this.subuwlancamento_proposta03.getVGrid_Marca();
			AV16Grid_unidade_medida_descricao = this.subuwlancamento_proposta03.getVGrid_unidade_medida_descricao();
			AV17Grid_Quantidade = this.subuwlancamento_proposta03.getVGrid_Quantidade();
			AV18Grid_Valor = this.subuwlancamento_proposta03.getVGrid_Valor();
			AV19Grid_Total = this.subuwlancamento_proposta03.getVGrid_Total();
			AV20Grid_licitacao_lote_id = this.subuwlancamento_proposta03.getVGrid_licitacao_lote_id();
		}

		public override void VariablesToControls()
		{
			// After cleanup, nothing is written to the controls.
			if ( cleanedUp)
			{
				return  ;
			}
			edtavLicitacao_num.setValue( AV9Licitacao_num );
			edtavLicitacao_ano.setValue( AV10Licitacao_ano );
		}

		/// <summary>
		/// The window's only edits are in the grid, and each row keeps its own; the number and
		/// year are read-only.
		/// </summary>
		public override void ControlsToVariables()
		{
		}

		protected void eventNoLevelContext()
		{
			ControlsToVariables();
		}

		public override void eventLevelContext( )
		{
			ControlsToVariables();
			// Event routines work on the grid's current row. It becomes
			// subuwlancamento_proposta03, and its values fill the AV grid variables.
			this.subuwlancamento_proposta03 = (subuwlancamento_proposta03)subGridcontrol1.getCurrentElement();
			subfileToVariables03() ;
		}

		protected void eventLevelResetContext( )
		{
			// Must follow eventLevelContext in the same routine, because it writes into the row
			// that call picked.
			variablesToSubfile03();
			subGridcontrol1.refreshLineValue(this.subuwlancamento_proposta03);
		}

		public override void actionEventDispatch(Object eventSource)
		{
			// Only the two buttons raise action events: Gravar saves and closes, and Sair only
			// closes.
			if ( bttGravar.isEventSource(eventSource) ) 
			{
				E14V052 ();
				return  ;
			}
			if ( bttSair.isEventSource(eventSource) ) 
			{
				E15V052 ();
				return  ;
			}
		}

		public override void setCurrentGXCursor(Object eventSource)
		{
		}

		public override void gotFocusEventDispatch(Object eventSource)
		{
		}

		public override void focusEventDispatch(Object eventSource)
		{
		}

		/// <summary>
		/// A changed Valor recomputes the row's Total.
		/// </summary>
		public override void updateAttributes(Object eventSource)
		{
			// Only a change in column 7, Valor, recomputes Total. Quantidade, column 6, is
			// disabled, so a Total only goes stale through Valor.
			if ( subGridcontrol1.getColumn(7).isEventSource(eventSource) ) 
			{
				E13V052 ();
				return  ;
			}
		}

		public override void itemEventDispatch(Object eventSource)
		{
		}

		public override void mouseEventDispatch(Object eventSource, int modifier)
		{
		}

		public override bool keyEventDispatch(Object eventSource, int keyCode)
		{
			// Enter is passed to the framework's triggerEventEnter. Returning true marks the key
			// as handled.
			if (triggerEventEnter(eventSource, keyCode))
			{
				return true;
			}
			return false;
		}

		public override bool contextItemDispatch(object eventSource, string action)
		{
			return false;
		}

		public override bool menuActionPerformed(String action)
		{
			return false;
		}

		public override void cleanup()
		{
			if ( ! exitExecuted )
			{
				// exitExecuted stops runLoad_load03 from loading rows once the window is closing.
				exitExecuted = true;
			}
			stopThreads();
			CloseOpenCursors();
			base.cleanup();
			// IsMain is false from the constructor, so the connections stay open.
			if ( IsMain )
			{
				context.CloseConnections();
			}
			com.genexus.Application.cleanup(base.context, this, remoteHandle);
		}

		protected void CloseOpenCursors()
		{
		}

		public override void initialize()
		{
			// Working objects are created so that loading and events never read null. AV24File
			// gets its real path only in E14V052, just before writing.
			subuwlancamento_proposta03 = new subuwlancamento_proposta03();
			AV7sdt_pregao_proposta_item = new Sdtsdt_pregao_proposta_sdt_pregao_propostaItem(context);
			AV14Grid_produto_servico_descricao = "";
			AV15Grid_Marca = "";
			AV16Grid_unidade_medida_descricao = "";
			AV24File = new GxFile("");
			reloadDynamicLists(0);
			context.Gx_err = 0;
		}

		/// <summary>
		/// Load producer handed to the grid. It forwards buffering, loading and cursor closing to
		/// this window, and skips the load once the window's panel is disposed.
		/// </summary>
		public class WLancamento_Proposta_load03 : GXLoadProducer
		{
			private uwlancamento_proposta _sf ;

			public WLancamento_Proposta_load03( uwlancamento_proposta uType )
			{
				_sf = uType;
			}

			public override void loadToBuffer( )
			{
				_sf.loadToBuffer03();
			}

			public override void runLoad( )
			{
				if ( ! UIFactory.isDisposed(_sf.getIPanel()) )
				{
					_sf.runLoad_load03();
				}
			}

			public override void closeCursors( )
			{
				_sf.closeCursors03();
			}
		}

		/// <summary>
		/// Subfile flow handed to the grid. Each of its questions is answered by the window's
		/// matching _flow03 method.
		/// </summary>
		public class WLancamento_Proposta_flow03 : GXSubfileFlow
		{
			private uwlancamento_proposta _sf ;

			public WLancamento_Proposta_flow03( uwlancamento_proposta uType )
			{
				_sf = uType;
			}

			public bool isLoadAtStartup( )
			{
				return _sf.isLoadAtStartup_flow03();
			}

			public GXSubfileElement getNewSubfileElement( )
			{
				return _sf.getNewSubfileElement_flow03();
			}

			public bool getNoaccept( int col ,
			                         GXSubfileElement element ,
			                         bool enabled )
			{
				return _sf.getNoaccept_flow03(col, element, enabled);
			}
		}

		/// <summary>
		/// 2 means view only; any other value allows editing Marca and Valor.
		/// </summary>
		protected short AV6Modo ;
		protected short AV10Licitacao_ano ;
		/// <summary>
		/// Taken from the first item and used only to name the saved file.
		/// </summary>
		protected int AV8Licitacao_id ;
		protected int AV9Licitacao_num ;
		protected int AV11Grid_produto_servico_id ;
		protected int AV12Grid_seq ;
		protected int AV13Grid_produto_servico_codigo ;
		protected int AV20Grid_licitacao_lote_id ;
		/// <summary>
		/// AV21GXV1, AV22GXV2 and AV23GXV3 are 1-based counters for the load loop, Gravar's row
		/// loop and Gravar's item loop.
		/// </summary>
		protected int AV21GXV1 ;
		protected int AV22GXV2 ;
		protected int AV23GXV3 ;
		protected decimal AV17Grid_Quantidade ;
		protected decimal AV18Grid_Valor ;
		protected decimal AV19Grid_Total ;
		protected bool returnInSub ;
		protected string AV14Grid_produto_servico_descricao ;
		protected string AV15Grid_Marca ;
		protected string AV16Grid_unidade_medida_descricao ;
		[GeneXus.Utils.ObjectCollection(ItemType=typeof( Sdtsdt_pregao_proposta_sdt_pregao_propostaItem ))]
		protected GeneXus.Utils.IGxCollection AV5sdt_pregao_proposta ;
		protected Sdtsdt_pregao_proposta_sdt_pregao_propostaItem AV7sdt_pregao_proposta_item ;
		protected GxFile AV24File ;
		protected GeneXus.Application.IGxContext context ;
		protected bool IsMain ;
		/// <summary>
		/// Working grid row shared by loading, events and Gravar. Each of them sets it before
		/// reading from it.
		/// </summary>
		protected subuwlancamento_proposta03 subuwlancamento_proposta03 ;
		protected GXPanel GXPanel1 ;
		protected GUIObjectInt edtavLicitacao_num ;
		protected GUIObjectShort edtavLicitacao_ano ;
		protected GXSubfile subGridcontrol1 ;
		protected ILabel lblLabelcontrol1 ;
		protected ILabel lblLabelcontrol2 ;
		protected IGXButton bttGravar ;
		protected IGXButton bttSair ;
	}

}
