/*
 * A desktop work panel that lists the proposal XML files stored in a fixed folder in a grid, and
 * lets the user pick a new XML file, import it, open a listed one, or reload the list. GXStart
 * runs E12V032, which locks the grid's data columns and calls S112. S112 parses every XML file in
 * the folder into AV17sdt_licitacao, one row per item, and keeps each row's source path. The
 * grid's load producer then walks that collection through runLoad_load10, E11V032 and
 * loadToBuffer10. Image clicks are routed by mouseEventDispatch to the import, open, reload,
 * file-pick and exit routines. Each routine is bracketed by eventLevelContext and
 * eventLevelResetContext, which move the edit box and current grid row into variables and back.
 */
using System;
using com.genexus;
using com.genexus.ui;
using com.genexus.uifactory;
using GeneXus.Utils;
namespace GeneXus.Programs {
	public class uwcarregar_arquivo : GXWorkpanel {
		/// <summary>
		/// Entry point. Arguments that start with the 8-character prefix "\config:" set the
		/// configuration file name instead of being passed on; for example "\config:app.config"
		/// gives "app.config" through Substring(8). The remaining arguments go to executeCmdLine.
		/// Any exception is written to the event log and rethrown, so 0 is returned only after a
		/// normal run.
		/// </summary>
		public static int Main( string [] args )
		{
			try
			{
				System.Collections.ArrayList argList = new System.Collections.ArrayList();
				foreach (string arg in args)
				{
					if (arg.StartsWith("\\config:"))
					{
						GeneXus.Configuration.Config.ConfigFileName = arg.Substring(8);
					}
					else
					{
						argList.Add(arg);
					}
				}
				// Rebuilds the array without the config arguments, so later code only sees the
				// plain arguments.
				args = (string[])argList.ToArray(typeof(string));
				java.lang.Class nclass = java.lang.Class.FromType(Type.GetType("GeneXus.Programs.uwcarregar_arquivo"));
				com.genexus.Application.init(nclass);
				// The handle -1 and a fresh ModelContext pick the main-program constructor, which
				// owns its own context and data stores.
				uwcarregar_arquivo mainP = new uwcarregar_arquivo(-1, new com.genexus.ModelContext(nclass));
				// Registers this instance as the running main program before execution starts.
				com.genexus.Application.realMainProgram = mainP;
				mainP.executeCmdLine(args);
				return 0;
			}
			catch ( System.Exception e )
			{
				GeneXus.Utils.GXUtil.SaveToEventLog("Design", e);
				throw e;
			}
		}

		/// <summary>
		/// The arguments are not read; the panel is started the same way whatever was passed.
		/// </summary>
		public void executeCmdLine( string[] args )
		{
			execute();
		}

		/// <summary>
		/// Main-program constructor: it creates and owns a new context and loads its data stores.
		/// IsMain = true makes cleanup close that context's connections.
		/// </summary>
		public uwcarregar_arquivo( int hnd ,
				                   com.genexus.ModelContext jContext ) : base( hnd , jContext)
		{
			this.context = new GeneXus.Application.GxContext() ;
			GeneXus.Data.NTier.DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("GeneXusX");
		}

		/// <summary>
		/// Constructor for use inside a caller's context. IsMain = false, so cleanup leaves the
		/// caller's connections open.
		/// </summary>
		public uwcarregar_arquivo( GeneXus.Application.IGxContext context ) : base( -1 , null)
		{
			this.context = context ;
			IsMain = false;
		}

		/// <summary>
		/// Same as the previous constructor, but it also passes a window handle and ModelContext to
		/// the base panel.
		/// </summary>
		public uwcarregar_arquivo( GeneXus.Application.IGxContext context ,
				                   int hnd ,
   				                   com.genexus.ModelContext jContext ) : base( hnd , jContext)
		{
			this.context = context;
			IsMain = false;
		}

		public override String getObjectName()
		{
			return "WCarregar_Arquivo"  ;
		}

		public override String getFrmTitle()
		{
			return "BRIREVEL - Proposta"  ;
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

		/// <summary>
		/// Width and height match the 801 x 601 GXPanel1 built in screen.
		/// </summary>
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
			return "HLP_WCarregar_Arquivo.htm";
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
			return true;
		}

		public override bool isModal()
		{
			return false;
		}

		/// <summary>
		/// Reports that the panel does no database work; all its data comes from XML files.
		/// </summary>
		protected bool hasDBAccess()
		{
			return false ;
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
		/// execute reaches the inherited start(); the start-up logic of this panel is in GXStart
		/// and E12V032.
		/// </summary>
		public void execute( )
		{
			executePrivate();
		}

		void executePrivate()
		{
			start();
		}

		public override void standAlone( )
		{
		}

		/// <summary>
		/// Called by the load producer when the panel is not disposed. It returns at once once
		/// cleanup has set exitExecuted. Otherwise it resets the shared row buffer and lets E11V032
		/// push every collection item into the grid.
		/// </summary>
		public void runLoad_load10( )
		{
			if ( exitExecuted == true)
			{
				return  ;
			}
			subuwcarregar_arquivo10 = new subuwcarregar_arquivo10();
			E11V032();
		}

		public override void GXRefresh( )
		{
			ControlsToVariables();
			GXRefreshCommand();
		}

		/// <summary>
		/// gxIsRefreshing makes a nested call that arrives while a refresh is running return at
		/// once, so the grid refresh cannot re-enter this method.
		/// </summary>
		protected void GXRefreshCommand( )
		{
			if ( gxIsRefreshing)
			{
				return  ;
			}
			gxIsRefreshing = true;
			ControlsToVariables();
			standAlone();
			VariablesToControls();
			// Redraws the grid from the collection after the variables were synced with the
			// controls.
			subGridcontrol1.refresh();
			gxIsRefreshing = false;
		}

		public override void refreshEvent()
		{
		}

		public bool isLoadAtStartup_flow10()
		{
			return true ;
		}

		public void autoRefresh_flow10( GXSubfile subfile ,
		                                bool loadedFirstTime )
		{
			if ( ! loadedFirstTime && ! isLoadAtStartup_flow10() )
			{
				subfile.refresh();
				resetSubfileConditions_flow10();
			}
		}

		public bool getSearch_flow10( )
		{
			return false ;
		}

		public void resetSubfileConditions_flow10( )
		{
		}

		public void resetSearchConditions_flow10( bool defaults )
		{
		}

		public GXSubfileElement getNewSubfileElement_flow10( )
		{
			return new subuwcarregar_arquivo10() ;
		}

		public bool getSearch_flow10( GXSubfileElement subfileElement )
		{
			return true ;
		}

		public void setConditionalColor_flow10( GUIObject comp ,
		                                        GXSubfileElement element )
		{
		}

		/// <summary>
		/// A grid cell accepts input only when it is enabled; disabled columns, such as the four
		/// locked in E12V032, are set to no-accept.
		/// </summary>
		public bool getNoaccept_flow10( int col ,
		                                GXSubfileElement element ,
		                                bool enabled )
		{
			return !enabled ;
		}

		public void refresh_flow10( )
		{
			GXRefreshCommand10();
		}

		protected void GXRefreshCommand10( )
		{
			ControlsToVariables();
		}

		/// <summary>
		/// Runs the start routine. If that routine requested an exit through returnInSub, the panel
		/// is cleaned up here, provided canCleanup allows it.
		/// </summary>
		public override void GXStart( )
		{
			E12V032 ();
			if ( returnInSub )
			{
				if ( canCleanup() )
				{
					returnInSub = true;
					cleanup();
				}
				return;
			}
		}

		/// <summary>
		/// Start routine: the id, number, year and path columns are disabled so the grid is
		/// read-only. The saved-files folder is then fixed and S112 fills the list before the first
		/// grid load.
		/// </summary>
		protected void E12V032( )
		{
			/* Start Routine */
			eventNoLevelContext();
			subGridcontrol1.getColumn(0).setEnabled(0);
			subGridcontrol1.getColumn(1).setEnabled(0);
			subGridcontrol1.getColumn(2).setEnabled(0);
			subGridcontrol1.getColumn(3).setEnabled(0);
			// Folder that S112 scans for *.xml files and that the duplicate check in E14V032
			// depends on.
			AV14Directory.Source = "C:\\BrirevelProposta\\gravados\\";
			S112 ();
			if (returnInSub)
			{
				if (canCleanup())
				{
					returnInSub = true;
					cleanup();
				}
				return;
			}
		}

		/// <summary>
		/// Opens the file selection dialog in the import folder with an XML filter. The chosen path
		/// goes into AV5Arquivo and is shown in the edit box. AV9caption and AV10butttype keep
		/// their initialized values (empty and 0).
		/// </summary>
		protected void E13V032( )
		{
			eventLevelContext();
			AV6initpath = "C:\\BrirevelProposta\\importados";
			AV7extens = "Xml|*.xml";
			AV8buttcap = "Selecionar";
			Windows.GxCommonDialogs.GxSelFile( out  AV11selected , AV6initpath , AV7extens , AV9caption , AV8buttcap , AV10butttype) ;
			AV5Arquivo = AV11selected;
			edtavArquivo.setValue( AV5Arquivo );
			eventLevelResetContext();
		}

		/// <summary>
		/// Import routine. A path that is blank after trimming shows a message and returns focus to
		/// the edit box. Otherwise the file is parsed into AV12sdt_pregao_proposta and each item's
		/// Licitacao_id is compared with the ids currently listed in AV17sdt_licitacao.
		/// </summary>
		protected void E14V032( )
		{
			eventLevelContext();
			/* 'Importar Arquivo' Routine */
			if ( ! String.IsNullOrEmpty( StringUtil.RTrim( AV5Arquivo)) )
			{
				AV12sdt_pregao_proposta.FromXml(StringUtil.Trim( AV5Arquivo), "");
				// The flag starts as "N" and can only change to "S". One matching item anywhere in
				// the file blocks the whole import; for example, file ids {5, 7} against listed
				// ids {7} give "S".
				AV21Licitacao_Importada = "N";
				AV31GXV2 = 1;
				while ( AV31GXV2 <= AV12sdt_pregao_proposta.Count )
				{
					AV22sdt_pregao_proposta_item = ((Sdtsdt_pregao_proposta_sdt_pregao_propostaItem)AV12sdt_pregao_proposta.Item(AV31GXV2));
					AV32GXV3 = 1;
					while ( AV32GXV3 <= AV17sdt_licitacao.Count )
					{
						AV18sdt_licitacao_item = ((Sdtsdt_licitacao_sdt_licitacaoItem)AV17sdt_licitacao.Item(AV32GXV3));
						if ( AV18sdt_licitacao_item.gxTpr_Licitacao_id == AV22sdt_pregao_proposta_item.gxTpr_Licitacao_id )
						{
							AV21Licitacao_Importada = "S";
							// The break only ends the inner scan for this item; the outer loop
							// continues, but the flag stays "S".
							break;
						}
						AV32GXV3 = AV32GXV3+1;
					}
					AV31GXV2 = AV31GXV2+1;
				}
				if ( StringUtil.StrCmp(AV21Licitacao_Importada, "N") == 0 )
				{
					// Mode 1 passes the parsed collection to wlancamento_proposta for a new
					// import. The list is then rebuilt so the newly saved file appears in the
					// grid.
					new wlancamento_proposta(context, remoteHandle, base.context ).execute(  AV12sdt_pregao_proposta,  1) ;
					S112 ();
					if (returnInSub)
					{
						if (canCleanup())
						{
							returnInSub = true;
							cleanup();
						}
						return;
					}
				}
				else
				{
					GXutil.msg( me(), "Arquivo já foi importado.");
					setFocus(edtavArquivo);
				}
			}
			else
			{
				GXutil.msg( me(), "Arquivo deve ser informado.");
				setFocus(edtavArquivo);
			}
			eventLevelResetContext();
		}

		/// <summary>
		/// Opens the current grid row. eventLevelContext has already set
		/// AV17sdt_licitacao.CurrentItem from the clicked row, so its Caminho is the file parsed
		/// here. The collection is cleared first so earlier items are not mixed in. The file is
		/// then shown in mode 2 and the list is rebuilt.
		/// </summary>
		protected void E15V032( )
		{
			eventLevelContext();
			/* 'Visualizar Licitacao' Routine */
			AV12sdt_pregao_proposta.Clear();
			AV12sdt_pregao_proposta.FromXml(StringUtil.Trim( ((Sdtsdt_licitacao_sdt_licitacaoItem)AV17sdt_licitacao.CurrentItem).gxTpr_Caminho), "");
			new wlancamento_proposta(context, remoteHandle, base.context ).execute(  AV12sdt_pregao_proposta,  2) ;
			S112 ();
			if (returnInSub)
			{
				if (canCleanup())
				{
					returnInSub = true;
					cleanup();
				}
				return;
			}
			eventLevelResetContext();
		}

		/// <summary>
		/// Reload routine. Setting gx_BV10 makes the refreshSDT call in eventLevelResetContext
		/// redraw the grid. S112 clears and refills the collection again from the folder.
		/// </summary>
		protected void E16V032( )
		{
			eventLevelContext();
			/* 'Atualizar' Routine */
			AV17sdt_licitacao.Clear();
			gx_BV10 = true;
			S112 ();
			if (returnInSub)
			{
				if (canCleanup())
				{
					returnInSub = true;
					cleanup();
				}
				return;
			}
			eventLevelResetContext();
		}

		protected void E17V032( )
		{
			eventLevelContext();
			AV6initpath = "C:\\BrirevelProposta\\importados";
			AV7extens = "Xml|*.xml";
			AV8buttcap = "Selecionar";
			Windows.GxCommonDialogs.GxSelFile( out  AV11selected , AV6initpath , AV7extens , AV9caption , AV8buttcap , AV10butttype) ;
			AV5Arquivo = AV11selected;
			edtavArquivo.setValue( AV5Arquivo );
			eventLevelResetContext();
		}

		/// <summary>
		/// Exit routine: it sets returnInSub and cleans up when canCleanup allows it. The panel is
		/// being torn down, so no reset of the event context follows.
		/// </summary>
		protected void E18V032( )
		{
			eventLevelContext();
			/* 'Sair' Routine */
			if (canCleanup())
			{
				returnInSub = true;
				cleanup();
			}
		}

		/// <summary>
		/// Rebuilds AV17sdt_licitacao from every *.xml file in AV14Directory, using 1-based
		/// indexes. Each item in a file becomes its own row carrying the file's absolute path. For
		/// example, two files with 3 and 1 items give 4 rows, and the first three rows share one
		/// Caminho.
		/// </summary>
		protected void S112( )
		{
			/* 'Carregar Licitacoes' Routine */
			AV17sdt_licitacao.Clear();
			gx_BV10 = true;
			AV34GXV5 = 1;
			AV33GXV4 = AV14Directory.GetFiles("*.xml");
			while ( AV34GXV5 <= AV33GXV4.ItemCount )
			{
				AV13auxFile = AV33GXV4.Item(AV34GXV5);
				AV15sdt_leitura.Clear();
				AV16ArquivoGravado = AV13auxFile.GetAbsoluteName();
				AV15sdt_leitura.FromXml(AV16ArquivoGravado, "");
				AV35GXV6 = 1;
				while ( AV35GXV6 <= AV15sdt_leitura.Count )
				{
					AV19sdt_leitura_item = ((Sdtsdt_pregao_proposta_sdt_pregao_propostaItem)AV15sdt_leitura.Item(AV35GXV6));
					// The image paths come from the current theme and are the same for every row.
					// loadToBuffer10 copies them into each grid element through
					// variablesToSubfile10.
					AV20selecionar = context.GetImagePath( "5649fbb8-8ce0-4810-a5ce-bd649ea83c3a", "", context.GetTheme( ));
					AV36Selecionar_GXI = GXDbFile.PathToUrl( context.GetImagePath( "5649fbb8-8ce0-4810-a5ce-bd649ea83c3a", "", context.GetTheme( )));
					AV23excluirgrid = context.GetImagePath( "7695fe89-52c9-4b7e-871e-0e11548f823e", "", context.GetTheme( ));
					AV37Excluirgrid_GXI = GXDbFile.PathToUrl( context.GetImagePath( "7695fe89-52c9-4b7e-871e-0e11548f823e", "", context.GetTheme( )));
					subGridcontrol1.getColumn(4).setTooltip("Abrir Licitação");
					// A new item object is created on each pass, so every row added to the
					// collection is a separate object with its own values.
					AV18sdt_licitacao_item = new Sdtsdt_licitacao_sdt_licitacaoItem(context);
					AV18sdt_licitacao_item.gxTpr_Licitacao_id = AV19sdt_leitura_item.gxTpr_Licitacao_id;
					AV18sdt_licitacao_item.gxTpr_Licitacao_num = AV19sdt_leitura_item.gxTpr_Licitacao_num;
					AV18sdt_licitacao_item.gxTpr_Licitacao_ano = AV19sdt_leitura_item.gxTpr_Licitacao_ano;
					AV18sdt_licitacao_item.gxTpr_Caminho = AV16ArquivoGravado;
					AV17sdt_licitacao.Add(AV18sdt_licitacao_item, 0);
					// Marks the collection as changed, so the next refreshSDT redraws the grid.
					gx_BV10 = true;
					AV35GXV6 = AV35GXV6+1;
				}
				AV34GXV5 = AV34GXV5+1;
			}
		}

		/// <summary>
		/// Builds one grid element from the collection's CurrentItem plus the image variables and
		/// appends it to the grid. The row buffer that was current is saved first and restored
		/// afterwards, so an event in progress keeps its own row.
		/// </summary>
		public void loadToBuffer10( )
		{
			subuwcarregar_arquivo10 rowInGrid = this.subuwcarregar_arquivo10;
			this.subuwcarregar_arquivo10 = new subuwcarregar_arquivo10();
			this.subuwcarregar_arquivo10.setVcolItem((Sdtsdt_licitacao_sdt_licitacaoItem)(AV17sdt_licitacao.CurrentItem));
			variablesToSubfile10();
			subGridcontrol1.addElement(this.subuwcarregar_arquivo10);
			this.subuwcarregar_arquivo10 = rowInGrid;
		}

		/// <summary>
		/// Walks the collection from item 1 and sets CurrentItem before each loadCommand, because
		/// loadToBuffer10 reads CurrentItem. The counter is a short, so this walk is limited to
		/// 32767 items.
		/// </summary>
		void E11V032( )
		{
			AV26GXV1 = 1;
			while ( AV26GXV1 <= AV17sdt_licitacao.Count )
			{
				AV17sdt_licitacao.CurrentItem = AV17sdt_licitacao.Item(AV26GXV1);
				subGridcontrol1.loadCommand();
				AV26GXV1 = (short)(AV26GXV1+1);
			}
		}

		protected void closeCursors10( )
		{
		}

		/// <summary>
		/// Builds the window. It creates the file path edit box, then a 6-column grid whose first
		/// four columns are bound to the id, number, year and path of each item, followed by two
		/// image columns. After that it adds the labels and the images that mouseEventDispatch
		/// treats as buttons.
		/// </summary>
		public override void screen()
		{
			GXPanel1 = new GXPanel(this, 10, 10, 801, 601);
			setIBackground(UIFactory.getColor(15));
			setIForeground(UIFactory.getColor(8));
			GXPanel1.setPixelsPerInch(96, 96);
			GXPanel1.refreshFrame();
			edtavArquivo = new GUIObjectString(new GXEdit(255, "", UIFactory.getFont("Verdana", 0, 8), 169, 138, 447, 21, GXPanel1, false, 2, com.genexus.GXTypeConstants.VARCHAR, false, true), GXPanel1, 169, 138, 447, 21, UIFactory.getColor(5), UIFactory.getColor(8), UIFactory.getFont("Verdana", 0, 8), true, "AV5Arquivo");
			((GXEdit)(edtavArquivo.getGXComponent())).setAlignment(0);
			edtavArquivo.addFocusListener(this);
			edtavArquivo.getGXComponent().setHelpId("HLP_WCarregar_Arquivo.htm");
			bool nativeSubFile9 = false;
			com.genexus.ui.GXColumnDefinition[] cols9 	= new com.genexus.ui.GXColumnDefinition[6];
			cols9[0] = new GXColumnDefinition(new GUIObjectInt(new GXEdit(8, "ZZZZZZZ9", UIFactory.getFont("Tahoma", 0, 8), 10, 10, 63, 18, GXPanel1, false, 0, com.genexus.GXTypeConstants.NUMERIC, false, false), null, 0, 0, 62, 17, UIFactory.getColor(5), UIFactory.getColor(8), UIFactory.getFont("Tahoma", 0, 8), false, "((Sdtsdt_licitacao_sdt_licitacaoItem)AV17sdt_licitacao.Item(AV26GXV1)).gxTpr_Licitacao_id"), "licitacao_id", UIFactory.getColor(8), UIFactory.getColor(15), 62, UIFactory.getFont("Microsoft Sans Serif", 0, 8), false, false);
			cols9[1] = new GXColumnDefinition(new GUIObjectInt(new GXEdit(8, "ZZZZZZZ9", UIFactory.getFont("Tahoma", 0, 8), 10, 10, 56, 18, GXPanel1, false, 0, com.genexus.GXTypeConstants.NUMERIC, false, false), null, 0, 0, 55, 17, UIFactory.getColor(5), UIFactory.getColor(8), UIFactory.getFont("Tahoma", 0, 8), true, "((Sdtsdt_licitacao_sdt_licitacaoItem)AV17sdt_licitacao.Item(AV26GXV1)).gxTpr_Licitacao_num"), "Número", UIFactory.getColor(8), UIFactory.getColor(15), 55, UIFactory.getFont("Microsoft Sans Serif", 0, 8), true, true);
			cols9[2] = new GXColumnDefinition(new GUIObjectShort(new GXEdit(4, "ZZZ9", UIFactory.getFont("Tahoma", 0, 8), 10, 10, 32, 18, GXPanel1, false, 0, com.genexus.GXTypeConstants.NUMERIC, false, false), null, 0, 0, 31, 17, UIFactory.getColor(5), UIFactory.getColor(8), UIFactory.getFont("Tahoma", 0, 8), true, "((Sdtsdt_licitacao_sdt_licitacaoItem)AV17sdt_licitacao.Item(AV26GXV1)).gxTpr_Licitacao_ano"), "Ano", UIFactory.getColor(8), UIFactory.getColor(15), 31, UIFactory.getFont("Microsoft Sans Serif", 0, 8), true, true);
			cols9[3] = new GXColumnDefinition(new GUIObjectString(new GXEdit(255, "", UIFactory.getFont("Tahoma", 0, 8), 10, 10, 426, 18, GXPanel1, false, 0, com.genexus.GXTypeConstants.VARCHAR, false, false), null, 0, 0, 425, 17, UIFactory.getColor(5), UIFactory.getColor(8), UIFactory.getFont("Tahoma", 0, 8), true, "((Sdtsdt_licitacao_sdt_licitacaoItem)AV17sdt_licitacao.Item(AV26GXV1)).gxTpr_Caminho"), "Caminho", UIFactory.getColor(8), UIFactory.getColor(15), 425, UIFactory.getFont("Microsoft Sans Serif", 0, 8), true, true);
			// Column 4 is the clickable image; its action and item listeners added below route
			// grid clicks to E15V032.
			cols9[4] = new GXColumnDefinition(new GUIObjectString(new SubfileImage(), null, 0, 0, 18, 17, UIFactory.getColor(5), UIFactory.getColor(8), UIFactory.getFont("Tahoma", 0, 8), false, "AV20selecionar"), "", UIFactory.getColor(8), UIFactory.getColor(15), 18, UIFactory.getFont("Microsoft Sans Serif", 0, 8), false, true);
			cols9[5] = new GXColumnDefinition(new GUIObjectString(new SubfileImage(), null, 0, 0, 19, 17, UIFactory.getColor(5), UIFactory.getColor(8), UIFactory.getFont("Tahoma", 0, 8), false, "AV23excluirgrid"), "", UIFactory.getColor(8), UIFactory.getColor(15), 19, UIFactory.getFont("Microsoft Sans Serif", 0, 8), false, true);
			// The grid uses the load producer and flow adapters below, which call back into this
			// panel's *_load10 and *_flow10 methods.
			addSubfile(subGridcontrol1 = new GXSubfile(new WCarregar_Arquivo_load10(this), new WCarregar_Arquivo_flow10(this), nativeSubFile9, cols9, 6, 18, GXPanel1, 117, 368, 591, 121, 17));
			subGridcontrol1.addActionListener(this);
			subGridcontrol1.addFocusListener(this);
			subGridcontrol1.setSortOnClick(true);
			subGridcontrol1.addItemListener(this);
			subGridcontrol1.getColumn(4).addActionListener(this);
			subGridcontrol1.getColumn(4).addItemListener(this);
			lblLabelcontrol5 = UIFactory.getLabel(GXPanel1, "PROPOSTA", 0, int.MaxValue, UIFactory.getColor(0, 100, 0), UIFactory.getFont("Verdana", 0, 22), false, 0, 622, 23, 159, 36);
			lblLabelcontrol1 = UIFactory.getLabel(GXPanel1, "Diretório do Arquivo:", 0, int.MaxValue, UIFactory.getColor(8), UIFactory.getFont("Verdana", 0, 8), false, 0, 41, 141, 122, 14);
			lblLabelcontrol2 = UIFactory.getLabel(GXPanel1, "Versão 1.8", 0, int.MaxValue, UIFactory.getColor(8), UIFactory.getFont("Verdana", 1, 8), false, 0, 718, 574, 70, 14);
			imgImagecontrol9 = UIFactory.getGXImage(GXPanel1, context.GetImagePath( "367ed277-8e4a-4224-81ab-3e79ebd899cc", "", context.GetTheme( )), 436, 199, 121, 41);
			imgImagecontrol9.addMouseListener(this);
			imgImagecontrol8 = UIFactory.getGXImage(GXPanel1, context.GetImagePath( "897f0079-6cbc-4cb7-bf26-b231c877b366", "", context.GetTheme( )), 269, 199, 161, 41);
			imgImagecontrol8.addMouseListener(this);
			imgImagecontrol3 = UIFactory.getGXImage(GXPanel1, context.GetImagePath( "ab4a7961-27a7-4241-8071-9bc3a859f546", "", context.GetTheme( )), 622, 128, 161, 41);
			imgImagecontrol3.addMouseListener(this);
			imgImagecontrol11 = UIFactory.getGXImage(GXPanel1, context.GetImagePath( "52d20dc0-074d-49cc-a5f1-dfe9beb984b0", "", context.GetTheme( )), -4, 267, 801, 26);
			imgImagecontrol10 = UIFactory.getGXImage(GXPanel1, context.GetImagePath( "3648cd10-8837-4ce5-85b1-03b319d88264", "", context.GetTheme( )), -4, 87, 801, 26);
			imgImagecontrol16 = UIFactory.getGXImage(GXPanel1, context.GetImagePath( "208d0d8e-9620-4c97-85cf-fa50e090522b", "", context.GetTheme( )), 0, 0, 203, 81);
			imgImagecontrol2 = UIFactory.getGXImage(GXPanel1, context.GetImagePath( "c97e67ab-1db4-415b-b02a-b8937172a4ea", "", context.GetTheme( )), 547, 311, 161, 41);
			imgImagecontrol2.addMouseListener(this);
			// Full-window image created last; it carries no listener, so it does not take part in
			// event dispatch.
			imgImagecontrol1 = UIFactory.getGXImage(GXPanel1, context.GetImagePath( "1c9b0314-091b-4662-bc5c-5ac9f6fe961f", "", context.GetTheme( )), -4, -4, 801, 604);
			// Only the edit box and the grid are in the focus order; the image buttons are reached
			// by mouse.
			focusManager.setControlList(new IFocusableControl[] {
						edtavArquivo ,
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
		/// Copies the two image variables into the current row buffer.
		/// </summary>
		protected void variablesToSubfile10( )
		{
			this.subuwcarregar_arquivo10.setVselecionar(AV20selecionar);
			this.subuwcarregar_arquivo10.setVexcluirgrid(AV23excluirgrid);
		}

		/// <summary>
		/// Loads the current row buffer back into variables. It also sets the collection's
		/// CurrentItem, which E15V032 reads.
		/// </summary>
		protected void subfileToVariables10	()
		{
			AV17sdt_licitacao.CurrentItem = this.subuwcarregar_arquivo10.getVcolItem();
			AV20selecionar = this.subuwcarregar_arquivo10.getVselecionar();
			AV23excluirgrid = this.subuwcarregar_arquivo10.getVexcluirgrid();
		}

		public override void VariablesToControls()
		{
			// Does nothing after cleanup, when the controls may no longer exist.
			if ( cleanedUp)
			{
				return  ;
			}
			edtavArquivo.setValue( AV5Arquivo );
		}

		public override void ControlsToVariables()
		{
			if ( cleanedUp)
			{
				return  ;
			}
			// Reads the edit box into AV5Arquivo and writes the same value back to the control.
			AV5Arquivo = edtavArquivo.getValue() ;
			edtavArquivo.setValue( AV5Arquivo );
		}

		protected void eventNoLevelContext()
		{
			ControlsToVariables();
		}

		/// <summary>
		/// Called first in every user event. It syncs the edit box, then uses the grid's current
		/// element, or an empty one when no valid row is selected, and copies it into variables.
		/// </summary>
		public override void eventLevelContext( )
		{
			ControlsToVariables();
			if ( subGridcontrol1.inValidElement() )
			{
				this.subuwcarregar_arquivo10 = (subuwcarregar_arquivo10)subGridcontrol1.getCurrentElement();
			}
			else
			{
				this.subuwcarregar_arquivo10 = new subuwcarregar_arquivo10();
			}
			subfileToVariables10() ;
		}

		/// <summary>
		/// Called last in an event. It writes variables back to the row buffer, redraws that row,
		/// and refreshes the grid when gx_BV10 marks the list as changed.
		/// </summary>
		protected void eventLevelResetContext( )
		{
			variablesToSubfile10();
			subGridcontrol1.refreshLineValue(this.subuwcarregar_arquivo10);
			refreshSDT("Sdt_licitacao");
		}

		/// <summary>
		/// Same row loading as eventLevelContext, but without re-reading the edit box.
		/// </summary>
		protected void reloadGridRow( )
		{
			if ( subGridcontrol1.inValidElement() )
			{
				this.subuwcarregar_arquivo10 = (subuwcarregar_arquivo10)subGridcontrol1.getCurrentElement();
			}
			else
			{
				this.subuwcarregar_arquivo10 = new subuwcarregar_arquivo10();
			}
			subfileToVariables10() ;
		}

		/// <summary>
		/// Actions from the grid as a whole are ignored. Actions from the image column open the
		/// selected file through E15V032.
		/// </summary>
		public override void actionEventDispatch(Object eventSource)
		{
			if ( subGridcontrol1.isEventSource(eventSource) ) 
			{
				return  ;
			}
			if ( subGridcontrol1.getColumn(4).isEventSource(eventSource) ) 
			{
				E15V032 ();
				return  ;
			}
		}

		public override void setCurrentGXCursor(Object eventSource)
		{
			if ( edtavArquivo.isEventSource(eventSource) ) 
			{
				setGXCursor( edtavArquivo.getGXCursor() );
			}
		}

		public override void gotFocusEventDispatch(Object eventSource)
		{
		}

		public override void focusEventDispatch(Object eventSource)
		{
		}

		public override void updateAttributes(Object eventSource)
		{
			if ( edtavArquivo.isEventSource(eventSource) ) 
			{
				AV5Arquivo = edtavArquivo.getValue();
				return  ;
			}
		}

		public override void itemEventDispatch(Object eventSource)
		{
		}

		/// <summary>
		/// Only modifier 1 is handled. Each clickable image maps to one routine: import, open row,
		/// reload, select file, or exit.
		/// </summary>
		public override void mouseEventDispatch(Object eventSource, int modifier)
		{
			if ( modifier == 1 )
			{
			if ( imgImagecontrol8.isEventSource(eventSource) ) 
			{
				E14V032 ();
				return  ;
			}
			if ( subGridcontrol1.getColumn(4).isEventSource(eventSource) ) 
			{
				E15V032 ();
				return  ;
			}
			if ( imgImagecontrol2.isEventSource(eventSource) ) 
			{
				E16V032 ();
				return  ;
			}
			if ( imgImagecontrol3.isEventSource(eventSource) ) 
			{
				E17V032 ();
				return  ;
			}
			if ( imgImagecontrol9.isEventSource(eventSource) ) 
			{
				E18V032 ();
				return  ;
			}
			}
		}

		/// <summary>
		/// Reports the key as handled only when the framework's Enter handling took it.
		/// </summary>
		public override bool keyEventDispatch(Object eventSource, int keyCode)
		{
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

		public void refreshArray(String array)
		{
		}

		/// <summary>
		/// The name argument is not checked. Clearing the flag before refreshKeep means several
		/// changes made in one event lead to a single grid refresh.
		/// </summary>
		public void refreshSDT(String name)
		{
			if ( gx_BV10)
			{
				gx_BV10 = false;
				subGridcontrol1.refreshKeep();
			}
		}

		/// <summary>
		/// Setting exitExecuted makes later runLoad_load10 calls return early. Connections are
		/// closed only when this instance created its own context (IsMain).
		/// </summary>
		public override void cleanup()
		{
			if ( ! exitExecuted )
			{
				exitExecuted = true;
			}
			stopThreads();
			CloseOpenCursors();
			base.cleanup();
			if ( IsMain )
			{
				context.CloseConnections();
			}
			com.genexus.Application.cleanup(base.context, this, remoteHandle);
		}

		protected void CloseOpenCursors()
		{
		}

		/// <summary>
		/// Gives every variable an empty starting value before the panel runs. Both proposal
		/// collections use the same item type, so a file that S112 reads into AV15sdt_leitura has
		/// the same shape as the one E14V032 imports.
		/// </summary>
		public override void initialize()
		{
			subuwcarregar_arquivo10 = new subuwcarregar_arquivo10();
			AV17sdt_licitacao = new GxObjectCollection( context, "sdt_licitacao.sdt_licitacaoItem", "Proposta", "Sdtsdt_licitacao_sdt_licitacaoItem", "GeneXus.Programs");
			AV14Directory = new GxDirectory("");
			AV6initpath = "";
			AV7extens = "";
			AV8buttcap = "";
			AV11selected = "";
			AV9caption = "";
			AV5Arquivo = "";
			AV12sdt_pregao_proposta = new GxObjectCollection( context, "sdt_pregao_proposta.sdt_pregao_propostaItem", "Proposta", "Sdtsdt_pregao_proposta_sdt_pregao_propostaItem", "GeneXus.Programs");
			AV21Licitacao_Importada = "";
			AV22sdt_pregao_proposta_item = new Sdtsdt_pregao_proposta_sdt_pregao_propostaItem(context);
			AV18sdt_licitacao_item = new Sdtsdt_licitacao_sdt_licitacaoItem(context);
			AV33GXV4 = new GxFileCollection();
			AV13auxFile = new GxFile("");
			AV15sdt_leitura = new GxObjectCollection( context, "sdt_pregao_proposta.sdt_pregao_propostaItem", "Proposta", "Sdtsdt_pregao_proposta_sdt_pregao_propostaItem", "GeneXus.Programs");
			AV16ArquivoGravado = "";
			AV19sdt_leitura_item = new Sdtsdt_pregao_proposta_sdt_pregao_propostaItem(context);
			AV20selecionar = "";
			AV36Selecionar_GXI = "";
			AV23excluirgrid = "";
			AV37Excluirgrid_GXI = "";
			reloadDynamicLists(0);
			context.Gx_err = 0;
		}

		/// <summary>
		/// Adapter that lets the grid ask this panel to run its load, buffer rows and close
		/// cursors.
		/// </summary>
		public class WCarregar_Arquivo_load10 : GXLoadProducer
		{
			private uwcarregar_arquivo _sf ;

			public WCarregar_Arquivo_load10( uwcarregar_arquivo uType )
			{
				_sf = uType;
			}

			public override void loadToBuffer( )
			{
				_sf.loadToBuffer10();
			}

			public override void runLoad( )
			{
				// Skips loading once the panel's window has been disposed.
				if ( ! UIFactory.isDisposed(_sf.getIPanel()) )
				{
					_sf.runLoad_load10();
				}
			}

			public override void closeCursors( )
			{
				_sf.closeCursors10();
			}
		}

		/// <summary>
		/// Adapter that forwards each grid flow question to the matching *_flow10 method of this
		/// panel.
		/// </summary>
		public class WCarregar_Arquivo_flow10 : GXSubfileFlow
		{
			private uwcarregar_arquivo _sf ;

			public WCarregar_Arquivo_flow10( uwcarregar_arquivo uType )
			{
				_sf = uType;
			}

			public bool isLoadAtStartup( )
			{
				return _sf.isLoadAtStartup_flow10();
			}

			public void autoRefresh( GXSubfile subfile ,
			                         bool loadedFirstTime )
			{
				_sf.autoRefresh_flow10(subfile, loadedFirstTime);
			}

			public bool getSearch( )
			{
				return _sf.getSearch_flow10();
			}

			public void resetSubfileConditions( )
			{
				_sf.resetSubfileConditions_flow10();
			}

			public void resetSearchConditions( bool defaults )
			{
				_sf.resetSearchConditions_flow10(defaults);
			}

			public GXSubfileElement getNewSubfileElement( )
			{
				return _sf.getNewSubfileElement_flow10();
			}

			/// <summary>
			/// Screen refresh only pushes variables to controls and does not touch the grid rows.
			/// </summary>
			public void refreshScreen( )
			{
				_sf.VariablesToControls();
			}

			public bool getSearch( GXSubfileElement subfileElement )
			{
				return _sf.getSearch_flow10(subfileElement);
			}

			public void setConditionalColor( GUIObject comp ,
			                                 GXSubfileElement element )
			{
				_sf.setConditionalColor_flow10(comp, element);
			}

			public bool getNoaccept( int col ,
			                         GXSubfileElement element ,
			                         bool enabled )
			{
				return _sf.getNoaccept_flow10(col, element, enabled);
			}

			public void refresh( )
			{
				_sf.refresh_flow10();
			}
		}

		/// <summary>
		/// Loop counters for the collection walks: E11V032 uses the short counter, and E14V032 and
		/// S112 use the int counters.
		/// </summary>
		protected short AV26GXV1 ;
		protected short AV10butttype ;
		protected int AV31GXV2 ;
		protected int AV32GXV3 ;
		protected int AV34GXV5 ;
		protected int AV35GXV6 ;
		/// <summary>
		/// "S" when the selected file contains an id that is already listed, "N" otherwise.
		/// </summary>
		protected string AV21Licitacao_Importada ;
		protected bool gxIsRefreshing ;
		/// <summary>
		/// Set when an exit was requested during a routine; callers test it and clean up before
		/// returning.
		/// </summary>
		protected bool returnInSub ;
		/// <summary>
		/// Set whenever AV17sdt_licitacao changes and cleared by refreshSDT, which then redraws the
		/// grid once.
		/// </summary>
		protected bool gx_BV10 ;
		protected string AV6initpath ;
		protected string AV7extens ;
		protected string AV8buttcap ;
		protected string AV11selected ;
		protected string AV9caption ;
		protected string AV5Arquivo ;
		protected string AV16ArquivoGravado ;
		protected string AV36Selecionar_GXI ;
		protected string AV37Excluirgrid_GXI ;
		protected string AV20selecionar ;
		protected string AV23excluirgrid ;
		[GeneXus.Utils.ObjectCollection(ItemType=typeof( Sdtsdt_pregao_proposta_sdt_pregao_propostaItem ))]
		protected GeneXus.Utils.IGxCollection AV12sdt_pregao_proposta ;
		[GeneXus.Utils.ObjectCollection(ItemType=typeof( Sdtsdt_pregao_proposta_sdt_pregao_propostaItem ))]
		protected GeneXus.Utils.IGxCollection AV15sdt_leitura ;
		[GeneXus.Utils.ObjectCollection(ItemType=typeof( Sdtsdt_licitacao_sdt_licitacaoItem ))]
		protected GeneXus.Utils.IGxCollection AV17sdt_licitacao ;
		protected GxFile AV13auxFile ;
		protected GxDirectory AV14Directory ;
		protected GxFileCollection AV33GXV4 ;
		protected Sdtsdt_pregao_proposta_sdt_pregao_propostaItem AV22sdt_pregao_proposta_item ;
		protected Sdtsdt_pregao_proposta_sdt_pregao_propostaItem AV19sdt_leitura_item ;
		protected Sdtsdt_licitacao_sdt_licitacaoItem AV18sdt_licitacao_item ;
		protected GeneXus.Application.IGxContext context ;
		protected bool IsMain ;
		/// <summary>
		/// Current grid row buffer, shared by the event context methods and loadToBuffer10.
		/// </summary>
		protected subuwcarregar_arquivo10 subuwcarregar_arquivo10 ;
		protected GXPanel GXPanel1 ;
		protected GUIObjectString edtavArquivo ;
		protected GXSubfile subGridcontrol1 ;
		protected ILabel lblLabelcontrol5 ;
		protected ILabel lblLabelcontrol1 ;
		protected ILabel lblLabelcontrol2 ;
		protected IGXImage imgImagecontrol9 ;
		protected IGXImage imgImagecontrol8 ;
		protected IGXImage imgImagecontrol3 ;
		protected IGXImage imgImagecontrol11 ;
		protected IGXImage imgImagecontrol10 ;
		protected IGXImage imgImagecontrol16 ;
		protected IGXImage imgImagecontrol2 ;
		protected IGXImage imgImagecontrol1 ;
	}

}
