/*
 * Backs one row of the saved-tenders grid. The grid reads cells from the row, writes edited cells
 * into it, copies single fields between rows and sorts rows by column. Every value except the two
 * icon strings lives in the wrapped collection item, so a field set through the grid changes the
 * item object that the row holds.
 */
namespace GeneXus.Programs {
   /// <summary>
   /// One row of the main grid. The row holds the collection item that it shows: columns 0
   /// licitacao_id, 1 Licitacao_num, 2 Licitacao_ano and 3 Caminho read that item, and 4
   /// selecionar and 5 excluirgrid are the row's two icons. compareTo, setColumn and both setField
   /// overloads share that column order.
   /// </summary>
   public class subuwcarregar_arquivo10 : com.genexus.ui.GXSubfileElement
   {
      private string _Vselecionar = "" ;
      private string _Vexcluirgrid = "" ;
      /// <summary>
      /// Starts as a fresh item so that every member below can read through it before setVcolItem
      /// is called. setVcolItem must not be given null, since all other members dereference the
      /// item.
      /// </summary>
      private Sdtsdt_licitacao_sdt_licitacaoItem _VcolItem = new Sdtsdt_licitacao_sdt_licitacaoItem() ;

      public string getVselecionar( )
      {
         return _Vselecionar ;
      }

      public void setVselecionar( string value )
      {
         _Vselecionar = value ;
      }

      public string getVexcluirgrid( )
      {
         return _Vexcluirgrid ;
      }

      public void setVexcluirgrid( string value )
      {
         _Vexcluirgrid = value ;
      }

      public Sdtsdt_licitacao_sdt_licitacaoItem getVcolItem( )
      {
         return _VcolItem ;
      }

      /// <summary>
      /// Keeps the given object itself, not a copy, so later setField calls change that same item.
      /// </summary>
      public void setVcolItem( Sdtsdt_licitacao_sdt_licitacaoItem value )
      {
         _VcolItem = value ;
      }

      public override void clear( )
      {
         _Vselecionar = "";
         _Vexcluirgrid = "";
         // Replaces the item with a new one rather than zeroing the old one, so an item handed in
         // earlier through setVcolItem keeps its values.
         _VcolItem = new Sdtsdt_licitacao_sdt_licitacaoItem() ;
      }

      /// <summary>
      /// Returns the sign of comparing this row's value in the given column with the other row's,
      /// for sorting. element must be a subuwcarregar_arquivo10 or the cast throws
      /// InvalidCastException. An unknown column returns 0, so the two rows count as equal.
      /// </summary>
      public override int compareTo( com.genexus.ui.GXSubfileElement element , int column )
      {
         switch ( column )
         {
            case 0 :
               return getVcolItem().gxTpr_Licitacao_id.CompareTo(((subuwcarregar_arquivo10)element).getVcolItem().gxTpr_Licitacao_id) ;
            case 1 :
               return getVcolItem().gxTpr_Licitacao_num.CompareTo(((subuwcarregar_arquivo10)element).getVcolItem().gxTpr_Licitacao_num) ;
            case 2 :
               return getVcolItem().gxTpr_Licitacao_ano.CompareTo(((subuwcarregar_arquivo10)element).getVcolItem().gxTpr_Licitacao_ano) ;
            case 3 :
               // String.CompareTo compares using the current culture, so the order of paths
               // depends on that culture's rules.
               return getVcolItem().gxTpr_Caminho.CompareTo(((subuwcarregar_arquivo10)element).getVcolItem().gxTpr_Caminho) ;
            case 4 :
               return getVselecionar().CompareTo(((subuwcarregar_arquivo10)element).getVselecionar()) ;
            case 5 :
               return getVexcluirgrid().CompareTo(((subuwcarregar_arquivo10)element).getVexcluirgrid()) ;
            default :
               return 0 ;
         }
      }

      /// <summary>
      /// A row is empty only when all six values are at their defaults: numbers 0 and strings "".
      /// For example, a row with licitacao_id 0 but a Caminho set is not empty.
      /// </summary>
      public override bool isEmpty( )
      {
         return ((getVcolItem().gxTpr_Licitacao_id==0) && (getVcolItem().gxTpr_Licitacao_num==0) && (getVcolItem().gxTpr_Licitacao_ano==0) && (GeneXus.Utils.StringUtil.StrCmp(getVcolItem().gxTpr_Caminho, "")==0) && (GeneXus.Utils.StringUtil.StrCmp(getVselecionar( ), "")==0) && (GeneXus.Utils.StringUtil.StrCmp(getVexcluirgrid( ), "")==0) ) ;
      }

      public override void setColumn( com.genexus.ui.GXComponent cell , int field )
      {
         switch ( field )
         {
            case 0 :
               // Numeric cells take a long, so the int and short values are widened without loss.
               cell.setValue( (long)(getVcolItem().gxTpr_Licitacao_id) );
               break;
            case 1 :
               cell.setValue( (long)(getVcolItem().gxTpr_Licitacao_num) );
               break;
            case 2 :
               cell.setValue( (long)(getVcolItem().gxTpr_Licitacao_ano) );
               break;
            case 3 :
               cell.setValue( getVcolItem().gxTpr_Caminho );
               break;
            case 4 :
               cell.setValue( getVselecionar( ) );
               break;
            case 5 :
               cell.setValue( getVexcluirgrid( ) );
               break;
         }
      }

      public override string getColumn( int field )
      {
         return "" ;
      }

      public override void setField( int i , com.genexus.ui.GXComponent value )
      {
         switch ( i )
         {
            case 0 :
               getVcolItem().gxTpr_Licitacao_id = value.getIntValue() ;
               break;
            case 1 :
               getVcolItem().gxTpr_Licitacao_num = value.getIntValue() ;
               break;
            case 2 :
               // The cell's int is cast to short. A value outside -32768..32767 wraps; for
               // example, 40000 becomes -25536.
               getVcolItem().gxTpr_Licitacao_ano = (short)(value.getIntValue()) ;
               break;
            case 3 :
               getVcolItem().gxTpr_Caminho = value.getStringValue() ;
               break;
            case 4 :
               setVselecionar( value.getStringValue() );
               break;
            case 5 :
               setVexcluirgrid( value.getStringValue() );
               break;
         }
      }

      /// <summary>
      /// Copies one column's value from another row into this one, using the same column numbers as
      /// setColumn. element must be a subuwcarregar_arquivo10.
      /// </summary>
      public override void setField( int i , com.genexus.ui.GXSubfileElement element )
      {
         switch ( i )
         {
            case 0 :
               getVcolItem().gxTpr_Licitacao_id = ((subuwcarregar_arquivo10)element).getVcolItem().gxTpr_Licitacao_id ;
               break;
            case 1 :
               getVcolItem().gxTpr_Licitacao_num = ((subuwcarregar_arquivo10)element).getVcolItem().gxTpr_Licitacao_num ;
               break;
            case 2 :
               getVcolItem().gxTpr_Licitacao_ano = ((subuwcarregar_arquivo10)element).getVcolItem().gxTpr_Licitacao_ano ;
               break;
            case 3 :
               getVcolItem().gxTpr_Caminho = ((subuwcarregar_arquivo10)element).getVcolItem().gxTpr_Caminho ;
               break;
            case 4 :
               setVselecionar( ((subuwcarregar_arquivo10)element).getVselecionar() );
               break;
            case 5 :
               setVexcluirgrid( ((subuwcarregar_arquivo10)element).getVexcluirgrid() );
               break;
         }
      }

   }

}
