// Stand-in for the GeneXus Win runtime's procedures, conversions and common dialogs
// (GeneXus.Windows), which no registry serves: a small working replacement with only the
// members that the program calls.
namespace GeneXus.Windows
{
   using System.Drawing;
   using System.Windows.Forms;
   using com.genexus;
   using com.genexus.ui;
   using GeneXus.Application;
   using GeneXus.Utils;

   public class GXJWin
   {
      public GXJWin( int hnd , ModelContext jContext )
      {
      }
   }

   public abstract class GXWinProcedure
   {
      protected IGxContext context ;
      protected bool IsMain ;
      protected int remoteHandle ;
      protected ModelContext jContext ;

      public GXWinProcedure( )
      {
      }

      public GXWinProcedure( int hnd , ModelContext jContext )
      {
         remoteHandle = hnd;
         this.jContext = jContext;
      }

      public abstract int getOutputType( );
      public abstract void initialize( );
   }

   public class GxConvert
   {
      public static decimal AnyDecimalToJDecimal( decimal value )
      {
         return value ;
      }

      public static decimal AnyDecimalToDecimal( decimal value )
      {
         return value ;
      }
   }

   public class GUIObjectDecimal2 : GUIObject
   {
      public GUIObjectDecimal2( GXComponent comp , GXPanel panel , int x , int y , int width , int height , int back , int fore , Font font , bool b , string name ) : base(comp, panel, x, y, width, height, back, fore, font, b, name)
      {
      }

      public decimal getValue( )
      {
         return getDecimalValue() ;
      }
   }

   public class GxCommonDialogs
   {
      /// <summary>An open-file dialog in the given folder; the path chosen, or "" when cancelled.</summary>
      public static void GxSelFile( out string selected , string initpath , string filter , string caption , string buttonCaption , short buttonType )
      {
         string folder = GxFile.map(initpath);
         if ( GXutil.dialog != null )
         {
            selected = GXutil.dialog("file", folder);
            return ;
         }
         using ( OpenFileDialog dialog = new OpenFileDialog() { InitialDirectory = folder, Filter = filter, Title = caption } )
         {
            selected = dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : "" ;
         }
      }
   }
}
