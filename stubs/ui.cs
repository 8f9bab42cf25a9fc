// Stand-in for the GeneXus Win runtime's windows, controls and grids (com.genexus.ui and
// com.genexus.uifactory), which no registry serves: a small working replacement on
// System.Windows.Forms with only the members that the program calls.
namespace com.genexus.ui
{
   using System;
   using System.Collections.Generic;
   using System.Drawing;
   using System.IO;
   using System.Windows.Forms;

   public class GXMenuBar
   {
   }

   public interface IFocusableControl
   {
      Control getControl( );
   }

   public interface ILabel
   {
   }

   public interface IGXImage
   {
      void addMouseListener( GXWorkpanel listener );
      bool isEventSource( object source );
   }

   public interface IGXButton
   {
      void addActionListener( GXWorkpanel listener );
      void setVisible( bool visible );
      bool isEventSource( object source );
   }

   public interface GXSubfileFlow
   {
      bool isLoadAtStartup( );
      GXSubfileElement getNewSubfileElement( );
      bool getNoaccept( int col , GXSubfileElement element , bool enabled );
   }

   public abstract class GXLoadProducer
   {
      public abstract void loadToBuffer( );
      public abstract void runLoad( );
      public abstract void closeCursors( );
   }

   /// <summary>One row of a grid: it shows itself through setColumn and takes edits through setField.</summary>
   public abstract class GXSubfileElement
   {
      public abstract void clear( );
      public abstract int compareTo( GXSubfileElement element , int column );
      public abstract bool isEmpty( );
      public abstract void setColumn( GXComponent cell , int field );
      public abstract string getColumn( int field );
      public abstract void setField( int i , GXComponent value );
      public abstract void setField( int i , GXSubfileElement element );
   }

   /// <summary>
   /// The window. start() runs initialize, screen and GXStart, loads the grids whose flow loads at
   /// startup, and shows the form: with Application.Run when no message loop runs on this thread
   /// (the program's first window), else modally, so that the caller goes on after it closes.
   /// </summary>
   public abstract class GXWorkpanel : Form
   {
      protected ModelContext context ;
      protected int remoteHandle ;
      protected bool exitExecuted ;
      protected bool cleanedUp ;
      protected GXFocusManager focusManager = new GXFocusManager();
      List<GXSubfile> subfiles = new List<GXSubfile>();
      object gxCursor ;
      bool closing ;
      /// <summary>The windows shown on this thread: a modal loop's end may clear Application.MessageLoop.</summary>
      [ThreadStatic] static int shown ;

      public GXWorkpanel( int hnd , ModelContext jContext )
      {
         remoteHandle = hnd;
         context = jContext;
         FormClosing += (s, e) => { closing = true; if ( ! cleanedUp ) cleanup(); };
      }

      public abstract string getObjectName( );
      public abstract string getFrmTitle( );
      public abstract GXMenuBar getMenuBar( );
      public abstract int getFrmTop( );
      public abstract int getFrmLeft( );
      public abstract int getFrmWidth( );
      public abstract int getFrmHeight( );
      public abstract string getHelpId( );
      public abstract int getFrmBackground( );
      public abstract int getFrmForeground( );
      public abstract bool isMainProgram( );
      public abstract bool isModal( );
      public abstract int getRefreshTimeout( );
      public abstract bool getRefreshTimeoutAlways( );
      public abstract bool getPaintAfterStart( );
      public abstract int getBorderStyle( );
      public abstract bool getMaxButton( );
      public abstract bool getMinButton( );
      public abstract bool getCtrlBox( );
      public abstract bool getShowInTaskbar( );
      public abstract string getFormIcon( );
      public abstract bool getAutocenter( );
      public abstract void standAlone( );
      public abstract void GXRefresh( );
      public abstract void refreshEvent( );
      public abstract void GXStart( );
      public abstract void screen( );
      public abstract void setFocusFirst( );
      public abstract void reloadDynamicLists( int id );
      public abstract void VariablesToControls( );
      public abstract void ControlsToVariables( );
      public abstract void eventLevelContext( );
      public abstract void actionEventDispatch( object eventSource );
      public abstract void setCurrentGXCursor( object eventSource );
      public abstract void gotFocusEventDispatch( object eventSource );
      public abstract void focusEventDispatch( object eventSource );
      public abstract void updateAttributes( object eventSource );
      public abstract void itemEventDispatch( object eventSource );
      public abstract void mouseEventDispatch( object eventSource , int modifier );
      public abstract bool keyEventDispatch( object eventSource , int keyCode );
      public abstract bool contextItemDispatch( object eventSource , string action );
      public abstract bool menuActionPerformed( string action );
      public abstract void initialize( );

      public void start( )
      {
         initialize();
         Name = getObjectName();
         Text = getFrmTitle();
         ClientSize = new Size(getFrmWidth(), getFrmHeight());
         Location = new Point(getFrmLeft(), getFrmTop());
         StartPosition = getAutocenter() ? FormStartPosition.CenterScreen : FormStartPosition.Manual;
         FormBorderStyle = new FormBorderStyle[] {FormBorderStyle.None, FormBorderStyle.FixedSingle, FormBorderStyle.Sizable, FormBorderStyle.FixedDialog}[getBorderStyle()];
         MaximizeBox = getMaxButton();
         MinimizeBox = getMinButton();
         ControlBox = getCtrlBox();
         ShowInTaskbar = getShowInTaskbar();
         setIBackground(getFrmBackground());
         setIForeground(getFrmForeground());
         if ( File.Exists(getFormIcon()) )
         {
            Icon = new Icon(getFormIcon());
         }
         screen();
         GXStart();
         if ( cleanedUp )
         {
            return ;
         }
         foreach ( GXSubfile subfile in subfiles )
         {
            if ( subfile.flow.isLoadAtStartup() )
            {
               subfile.refresh();
            }
         }
         Shown += (s, e) => setFocusFirst();
         try
         {
            if ( shown++ > 0 || System.Windows.Forms.Application.MessageLoop )
            {
               ShowDialog();
            }
            else
            {
               System.Windows.Forms.Application.Run(this);
            }
         }
         finally
         {
            shown--;
         }
      }

      /// <summary>Closes the window; the close box comes here too, through the window's own cleanup.</summary>
      public virtual void cleanup( )
      {
         cleanedUp = true;
         if ( ! closing && IsHandleCreated )
         {
            Close();
         }
      }

      protected bool canCleanup( )
      {
         return true ;
      }

      /// <summary>No refresh thread is started: getRefreshTimeout is 0 in every window.</summary>
      protected void stopThreads( )
      {
      }

      /// <summary>Neither window has an 'Enter' event, so the Enter key triggers none.</summary>
      protected bool triggerEventEnter( object eventSource , int keyCode )
      {
         return false ;
      }

      protected IWin32Window me( )
      {
         return this ;
      }

      public object getIPanel( )
      {
         return this ;
      }

      protected void addSubfile( GXSubfile subfile )
      {
         subfiles.Add(subfile);
      }

      protected void setIBackground( int color )
      {
         BackColor = Color.FromArgb(color);
      }

      protected void setIForeground( int color )
      {
         ForeColor = Color.FromArgb(color);
      }

      protected void setFocus( IFocusableControl control , bool first = false )
      {
         control.getControl().Focus();
      }

      protected void setGXCursor( object cursor )
      {
         gxCursor = cursor;
      }
   }

   /// <summary>Sets the tab order of a window's controls.</summary>
   public class GXFocusManager
   {
      public void setControlList( IFocusableControl[] controls )
      {
         for ( int i = 0 ; i < controls.Length ; i++ )
         {
            controls[i].getControl().TabIndex = i;
         }
      }
   }

   public class GXPanel : Panel
   {
      public GXWorkpanel wp ;

      public GXPanel( GXWorkpanel wp , int x , int y , int width , int height )
      {
         this.wp = wp;
         Dock = DockStyle.Fill;
         wp.Controls.Add(this);
      }

      /// <summary>The layouts are in pixels at 96 dpi, as the screens here.</summary>
      public void setPixelsPerInch( int x , int y )
      {
      }

      public void refreshFrame( )
      {
         Invalidate();
      }
   }

   /// <summary>A value: a grid cell (no control) or the content of a control.</summary>
   public class GXComponent
   {
      public Control ctl ;
      public object value ;
      string helpId ;

      public void setValue( object value )
      {
         this.value = value;
         if ( ctl != null )
         {
            ctl.Text = Convert.ToString(value);
         }
      }

      public string getStringValue( )
      {
         return ctl != null ? ctl.Text : Convert.ToString(value) ;
      }

      public decimal getDecimalValue( )
      {
         decimal d ;
         decimal.TryParse(getStringValue(), out d);
         return d ;
      }

      public int getIntValue( )
      {
         return (int)getDecimalValue() ;
      }

      public void setHelpId( string id )
      {
         helpId = id;
      }
   }

   public class GXEdit : GXComponent
   {
      public GXEdit( int length , string picture , Font font , int x , int y , int width , int height , GXPanel panel , bool b1 , int i1 , int type , bool b2 , bool b3 )
      {
         ctl = new TextBox() { MaxLength = length, Font = font };
      }

      public void setAlignment( int alignment )
      {
         ((TextBox)ctl).TextAlign = (HorizontalAlignment)alignment;
      }
   }

   /// <summary>Marks an image column of a grid: its value is the path of the image shown.</summary>
   public class SubfileImage : GXComponent
   {
   }

   /// <summary>A control on a panel, or the cell kind of a grid column when panel is null.</summary>
   public class GUIObject : GXComponent , IFocusableControl
   {
      GXComponent comp ;

      public GUIObject( GXComponent comp , GXPanel panel , int x , int y , int width , int height , int back , int fore , Font font , bool b , string name )
      {
         this.comp = comp;
         ctl = comp.ctl;
         if ( panel != null )
         {
            ctl.SetBounds(x, y, width, height);
            ctl.BackColor = Color.FromArgb(back);
            ctl.ForeColor = Color.FromArgb(fore);
            ctl.Font = font;
            panel.Controls.Add(ctl);
            ctl.TextChanged += (s, e) => panel.wp.updateAttributes(this);
            ctl.KeyDown += (s, e) => e.Handled = panel.wp.keyEventDispatch(this, (int)e.KeyCode);
         }
      }

      public GXComponent getGXComponent( )
      {
         return comp ;
      }

      public Control getControl( )
      {
         return ctl ;
      }

      public bool isEventSource( object source )
      {
         return source == this ;
      }

      public object getGXCursor( )
      {
         return ((TextBoxBase)ctl).SelectionStart ;
      }

      public void setEnabled( int enabled )
      {
         ((TextBoxBase)ctl).ReadOnly = enabled == 0;
      }

      public void addFocusListener( GXWorkpanel wp )
      {
         ctl.Enter += (s, e) => wp.gotFocusEventDispatch(this);
         ctl.Leave += (s, e) => wp.focusEventDispatch(this);
      }
   }

   public class GUIObjectString : GUIObject
   {
      public GUIObjectString( GXComponent comp , GXPanel panel , int x , int y , int width , int height , int back , int fore , Font font , bool b , string name ) : base(comp, panel, x, y, width, height, back, fore, font, b, name)
      {
      }

      public string getValue( )
      {
         return getStringValue() ;
      }
   }

   public class GUIObjectInt : GUIObject
   {
      public GUIObjectInt( GXComponent comp , GXPanel panel , int x , int y , int width , int height , int back , int fore , Font font , bool b , string name ) : base(comp, panel, x, y, width, height, back, fore, font, b, name)
      {
      }

      public int getValue( )
      {
         return getIntValue() ;
      }
   }

   public class GUIObjectShort : GUIObject
   {
      public GUIObjectShort( GXComponent comp , GXPanel panel , int x , int y , int width , int height , int back , int fore , Font font , bool b , string name ) : base(comp, panel, x, y, width, height, back, fore, font, b, name)
      {
      }
   }

   public class GXColumnDefinition
   {
      public GUIObject obj ;
      public DataGridViewColumn column ;
      public bool enabled = true ;
      public GXWorkpanel actionListener ;

      public GXColumnDefinition( GUIObject obj , string title , int fore , int back , int width , Font font , bool b , bool visible )
      {
         this.obj = obj;
         column = obj.getGXComponent() is SubfileImage ? (DataGridViewColumn)new DataGridViewImageColumn() : new DataGridViewTextBoxColumn();
         column.HeaderText = title;
         column.Width = width;
         column.Visible = visible;
         column.SortMode = DataGridViewColumnSortMode.Programmatic;
      }

      public void setEnabled( int enabled )
      {
         this.enabled = enabled != 0;
      }

      public void setTooltip( string text )
      {
         column.ToolTipText = text;
      }

      public bool isEventSource( object source )
      {
         return source == this ;
      }

      public void addActionListener( GXWorkpanel wp )
      {
         actionListener = wp;
      }

      /// <summary>An image column raises no item events.</summary>
      public void addItemListener( GXWorkpanel wp )
      {
      }
   }

   /// <summary>
   /// A grid. Its rows are GXSubfileElements, shown cell by cell through their setColumn; an
   /// edited cell goes back through setField and then to the window's updateAttributes.
   /// </summary>
   public class GXSubfile : IFocusableControl
   {
      public GXSubfileFlow flow ;
      GXLoadProducer producer ;
      GXColumnDefinition[] cols ;
      DataGridView grid = new DataGridView();
      List<GXSubfileElement> elements = new List<GXSubfileElement>();
      static Image blank = new Bitmap(1, 1);
      GXWorkpanel wp ;
      bool sortOnClick ;
      bool showing ;

      public GXSubfile( GXLoadProducer producer , GXSubfileFlow flow , bool nativeSubfile , GXColumnDefinition[] cols , int count , int titleHeight , GXPanel panel , int x , int y , int width , int height , int rowHeight )
      {
         this.producer = producer;
         this.flow = flow;
         this.cols = cols;
         wp = panel.wp;
         grid.SetBounds(x, y, width, height);
         grid.AllowUserToAddRows = false;
         grid.AllowUserToDeleteRows = false;
         grid.RowHeadersVisible = false;
         grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
         grid.ColumnHeadersHeight = titleHeight;
         grid.RowTemplate.Height = Math.Max(rowHeight, grid.Font.Height + 6);
         foreach ( GXColumnDefinition col in cols )
         {
            grid.Columns.Add(col.column);
         }
         grid.CellValueChanged += (s, e) => {
            if ( ! showing && e.RowIndex >= 0 )
            {
               GXComponent cell = new GXComponent();
               cell.setValue(grid[e.ColumnIndex, e.RowIndex].Value);
               elements[e.RowIndex].setField(e.ColumnIndex, cell);
               wp.updateAttributes(cols[e.ColumnIndex]);
            }
         };
         grid.CellClick += (s, e) => {
            if ( e.RowIndex >= 0 && e.ColumnIndex >= 0 && cols[e.ColumnIndex].actionListener != null )
            {
               cols[e.ColumnIndex].actionListener.actionEventDispatch(cols[e.ColumnIndex]);
            }
         };
         grid.ColumnHeaderMouseClick += (s, e) => {
            if ( sortOnClick )
            {
               sort(e.ColumnIndex);
            }
         };
         panel.Controls.Add(grid);
      }

      public Control getControl( )
      {
         return grid ;
      }

      public GXColumnDefinition getColumn( int i )
      {
         return cols[i] ;
      }

      public bool isEventSource( object source )
      {
         return source == this ;
      }

      public void setSortOnClick( bool sort )
      {
         sortOnClick = sort;
      }

      public void addActionListener( GXWorkpanel wp )
      {
         grid.CellDoubleClick += (s, e) => wp.actionEventDispatch(this);
      }

      public void addFocusListener( GXWorkpanel wp )
      {
         grid.Enter += (s, e) => wp.gotFocusEventDispatch(this);
         grid.Leave += (s, e) => wp.focusEventDispatch(this);
      }

      public void addItemListener( GXWorkpanel wp )
      {
         grid.SelectionChanged += (s, e) => wp.itemEventDispatch(this);
      }

      public void loadCommand( )
      {
         producer.loadToBuffer();
      }

      public void addElement( GXSubfileElement element )
      {
         elements.Add(element);
         grid.Rows.Add();
         show(elements.Count - 1);
      }

      public void refresh( )
      {
         unsort();
         elements.Clear();
         grid.Rows.Clear();
         producer.runLoad();
         producer.closeCursors();
      }

      /// <summary>Reloads the rows and keeps the current row where it was.</summary>
      public void refreshKeep( )
      {
         int row = grid.CurrentCell != null ? grid.CurrentCell.RowIndex : 0 ;
         int col = grid.CurrentCell != null ? grid.CurrentCell.ColumnIndex : 0 ;
         refresh();
         if ( row < elements.Count && grid.Columns[col].Visible )
         {
            grid.CurrentCell = grid[col, row];
         }
      }

      public bool inValidElement( )
      {
         return grid.CurrentCell != null && grid.CurrentCell.RowIndex < elements.Count ;
      }

      /// <summary>The current row, or a new blank one from the flow when no row is current.</summary>
      public GXSubfileElement getCurrentElement( )
      {
         return inValidElement() ? elements[grid.CurrentCell.RowIndex] : flow.getNewSubfileElement() ;
      }

      public int getRowCount( )
      {
         return elements.Count ;
      }

      public GXSubfileElement getElementAt( int i )
      {
         return elements[i] ;
      }

      public void refreshLineValue( GXSubfileElement element )
      {
         if ( elements.Contains(element) )
         {
            show(elements.IndexOf(element));
         }
      }

      void show( int row )
      {
         showing = true;
         for ( int i = 0 ; i < cols.Length ; i++ )
         {
            GXComponent cell = new GXComponent();
            elements[row].setColumn(cell, i);
            string image = Convert.ToString(cell.value);
            grid[i, row].Value = cols[i].column is DataGridViewImageColumn ? (File.Exists(image) ? Image.FromFile(image) : blank) : cell.value;
            grid[i, row].ReadOnly = flow.getNoaccept(i, elements[row], cols[i].enabled);
            grid[i, row].ToolTipText = cols[i].column.ToolTipText;
         }
         showing = false;
      }

      void unsort( )
      {
         foreach ( DataGridViewColumn column in grid.Columns )
         {
            column.HeaderCell.SortGlyphDirection = SortOrder.None;
         }
      }

      void sort( int col )
      {
         bool descending = grid.Columns[col].HeaderCell.SortGlyphDirection == SortOrder.Ascending ;
         elements.Sort((a, b) => descending ? b.compareTo(a, col) : a.compareTo(b, col));
         unsort();
         grid.Columns[col].HeaderCell.SortGlyphDirection = descending ? SortOrder.Descending : SortOrder.Ascending;
         for ( int i = 0 ; i < elements.Count ; i++ )
         {
            show(i);
         }
      }
   }
}

namespace com.genexus.uifactory
{
   using System.Drawing;
   using System.IO;
   using System.Windows.Forms;
   using com.genexus.ui;

   public class UIFactory
   {
      /// <summary>The colours by their system index: 5 window, 8 window text, 15 button face.</summary>
      static Color[] systemColors = {SystemColors.ScrollBar, SystemColors.Desktop, SystemColors.ActiveCaption, SystemColors.InactiveCaption, SystemColors.Menu, SystemColors.Window, SystemColors.WindowFrame, SystemColors.MenuText, SystemColors.WindowText, SystemColors.ActiveCaptionText, SystemColors.ActiveBorder, SystemColors.InactiveBorder, SystemColors.AppWorkspace, SystemColors.Highlight, SystemColors.HighlightText, SystemColors.Control};

      class GXLabel : Label , ILabel
      {
      }

      class GXImage : PictureBox , IGXImage
      {
         public void addMouseListener( GXWorkpanel wp )
         {
            Click += (s, e) => wp.mouseEventDispatch(this, 1);
         }

         public bool isEventSource( object source )
         {
            return source == this ;
         }
      }

      class GXButton : Button , IGXButton
      {
         public void addActionListener( GXWorkpanel wp )
         {
            Click += (s, e) => wp.actionEventDispatch(this);
         }

         public void setVisible( bool visible )
         {
            Visible = visible;
         }

         public bool isEventSource( object source )
         {
            return source == this ;
         }
      }

      public static int getColor( int index )
      {
         return systemColors[index].ToArgb() ;
      }

      public static int getColor( int r , int g , int b )
      {
         return Color.FromArgb(r, g, b).ToArgb() ;
      }

      public static Font getFont( string name , int style , int size )
      {
         return new Font(name, size, (FontStyle)style) ;
      }

      /// <summary>A back colour of int.MaxValue leaves the label transparent.</summary>
      public static ILabel getLabel( GXPanel panel , string text , int alignment , int back , int fore , Font font , bool b , int i , int x , int y , int width , int height )
      {
         GXLabel label = new GXLabel() { Text = text, Font = font, ForeColor = Color.FromArgb(fore), BackColor = back == int.MaxValue ? Color.Transparent : Color.FromArgb(back) };
         label.SetBounds(x, y, width, height);
         panel.Controls.Add(label);
         return label ;
      }

      /// <summary>An image file that is missing leaves the control blank, and still clickable.</summary>
      public static IGXImage getGXImage( GXPanel panel , string path , int x , int y , int width , int height )
      {
         GXImage image = new GXImage() { SizeMode = PictureBoxSizeMode.StretchImage };
         if ( File.Exists(path) )
         {
            image.Image = Image.FromFile(path);
         }
         image.SetBounds(x, y, width, height);
         panel.Controls.Add(image);
         return image ;
      }

      public static IGXButton getGXButton( GXPanel panel , string caption , int x , int y , int width , int height )
      {
         GXButton button = new GXButton() { Text = caption };
         button.SetBounds(x, y, width, height);
         panel.Controls.Add(button);
         return button ;
      }

      public static bool isDisposed( object panel )
      {
         return ((Control)panel).IsDisposed ;
      }
   }
}
