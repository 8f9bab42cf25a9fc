/*
 * Holds one row of a ten-column grid (an item id, a sequence number, a product/service code, three
 * text columns, quantity, unit value, total and a lot id) and lets the grid framework read, write,
 * compare and clear that row by column index. Every index-based method uses the same mapping, 0
 * through 9 in field declaration order, so a column moved in one switch must be moved in all of
 * them. setField copies values in from a grid cell or from another row, setColumn pushes values
 * out to a cell, and compareTo orders two rows by one column. clear and isEmpty agree on what an
 * empty row is: zeros for numbers and empty strings for text.
 */
namespace GeneXus.Programs {
   /// <summary>
   /// Every method that takes another GXSubfileElement casts it to this class, so rows passed in
   /// must be instances of it or an InvalidCastException is thrown.
   /// </summary>
   public class subuwlancamento_proposta03 : com.genexus.ui.GXSubfileElement
   {
      /// <summary>
      /// Numeric fields start at 0 and string fields start as null until clear or a setter runs;
      /// clear then replaces the strings with empty strings.
      /// </summary>
      private int _VGrid_produto_servico_id ;
      private int _VGrid_seq ;
      private int _VGrid_produto_servico_codigo ;
      private string _VGrid_produto_servico_descricao ;
      private string _VGrid_Marca ;
      private string _VGrid_unidade_medida_descricao ;
      private decimal _VGrid_Quantidade ;
      private decimal _VGrid_Valor ;
      /// <summary>
      /// Total is stored as given; nothing in this class derives it from Quantidade and Valor.
      /// </summary>
      private decimal _VGrid_Total ;
      private int _VGrid_licitacao_lote_id ;

      public int getVGrid_produto_servico_id( )
      {
         return _VGrid_produto_servico_id ;
      }

      public void setVGrid_produto_servico_id( int value )
      {
         _VGrid_produto_servico_id = value ;
      }

      public int getVGrid_seq( )
      {
         return _VGrid_seq ;
      }

      public void setVGrid_seq( int value )
      {
         _VGrid_seq = value ;
      }

      public int getVGrid_produto_servico_codigo( )
      {
         return _VGrid_produto_servico_codigo ;
      }

      public void setVGrid_produto_servico_codigo( int value )
      {
         _VGrid_produto_servico_codigo = value ;
      }

      public string getVGrid_produto_servico_descricao( )
      {
         return _VGrid_produto_servico_descricao ;
      }

      public void setVGrid_produto_servico_descricao( string value )
      {
         _VGrid_produto_servico_descricao = value ;
      }

      public string getVGrid_Marca( )
      {
         return _VGrid_Marca ;
      }

      public void setVGrid_Marca( string value )
      {
         _VGrid_Marca = value ;
      }

      public string getVGrid_unidade_medida_descricao( )
      {
         return _VGrid_unidade_medida_descricao ;
      }

      public void setVGrid_unidade_medida_descricao( string value )
      {
         _VGrid_unidade_medida_descricao = value ;
      }

      public decimal getVGrid_Quantidade( )
      {
         return _VGrid_Quantidade ;
      }

      public void setVGrid_Quantidade( decimal value )
      {
         _VGrid_Quantidade = value ;
      }

      public decimal getVGrid_Valor( )
      {
         return _VGrid_Valor ;
      }

      public void setVGrid_Valor( decimal value )
      {
         _VGrid_Valor = value ;
      }

      public decimal getVGrid_Total( )
      {
         return _VGrid_Total ;
      }

      public void setVGrid_Total( decimal value )
      {
         _VGrid_Total = value ;
      }

      public int getVGrid_licitacao_lote_id( )
      {
         return _VGrid_licitacao_lote_id ;
      }

      public void setVGrid_licitacao_lote_id( int value )
      {
         _VGrid_licitacao_lote_id = value ;
      }

      /// <summary>
      /// Resets every field to the exact value isEmpty tests for, so a cleared row always reports
      /// empty.
      /// </summary>
      public override void clear( )
      {
         _VGrid_produto_servico_id = 0 ;
         _VGrid_seq = 0 ;
         _VGrid_produto_servico_codigo = 0 ;
         _VGrid_produto_servico_descricao = "";
         _VGrid_Marca = "";
         _VGrid_unidade_medida_descricao = "";
         _VGrid_Quantidade = 0 ;
         _VGrid_Valor = 0 ;
         _VGrid_Total = 0 ;
         _VGrid_licitacao_lote_id = 0 ;
      }

      /// <summary>
      /// Returns 1, -1 or 0 as this row's value in the given column is greater than, smaller than
      /// or equal to the other row's; for column 6, Quantidade 2.5 against 3 gives -1. Indexes
      /// outside 0 to 9 return 0, so the two rows count as equal.
      /// </summary>
      public override int compareTo( com.genexus.ui.GXSubfileElement element , int column )
      {
         switch ( column )
         {
            case 0 :
               // Integer columns compare with > and < rather than by subtraction, so values of
               // opposite sign near the int limits cannot wrap.
               if ( getVGrid_produto_servico_id( ) > ((subuwlancamento_proposta03)element).getVGrid_produto_servico_id( ) )
               {
                  return 1 ;
               }
               else if ( getVGrid_produto_servico_id( ) < ((subuwlancamento_proposta03)element).getVGrid_produto_servico_id( ) )
               {
                  return -1 ;
               }
               else
               {
                  return 0 ;
               }
            case 1 :
               if ( getVGrid_seq( ) > ((subuwlancamento_proposta03)element).getVGrid_seq( ) )
               {
                  return 1 ;
               }
               else if ( getVGrid_seq( ) < ((subuwlancamento_proposta03)element).getVGrid_seq( ) )
               {
                  return -1 ;
               }
               else
               {
                  return 0 ;
               }
            case 2 :
               if ( getVGrid_produto_servico_codigo( ) > ((subuwlancamento_proposta03)element).getVGrid_produto_servico_codigo( ) )
               {
                  return 1 ;
               }
               else if ( getVGrid_produto_servico_codigo( ) < ((subuwlancamento_proposta03)element).getVGrid_produto_servico_codigo( ) )
               {
                  return -1 ;
               }
               else
               {
                  return 0 ;
               }
            // Text columns use string.CompareTo, which orders by the current culture and throws if
            // this row's string is null, as it is before clear or a setter runs; a null on the
            // other row makes this row compare as greater.
            case 3 :
                  return getVGrid_produto_servico_descricao().CompareTo(((subuwlancamento_proposta03)element).getVGrid_produto_servico_descricao()) ;
            case 4 :
                  return getVGrid_Marca().CompareTo(((subuwlancamento_proposta03)element).getVGrid_Marca()) ;
            case 5 :
                  return getVGrid_unidade_medida_descricao().CompareTo(((subuwlancamento_proposta03)element).getVGrid_unidade_medida_descricao()) ;
            case 6 :
               // Decimal columns compare exactly, so 2.50 against 2.5 gives 0.
               if ( getVGrid_Quantidade( ) > ((subuwlancamento_proposta03)element).getVGrid_Quantidade( ) )
               {
                  return 1 ;
               }
               else if ( getVGrid_Quantidade( ) < ((subuwlancamento_proposta03)element).getVGrid_Quantidade( ) )
               {
                  return -1 ;
               }
               else
               {
                  return 0 ;
               }
            case 7 :
               if ( getVGrid_Valor( ) > ((subuwlancamento_proposta03)element).getVGrid_Valor( ) )
               {
                  return 1 ;
               }
               else if ( getVGrid_Valor( ) < ((subuwlancamento_proposta03)element).getVGrid_Valor( ) )
               {
                  return -1 ;
               }
               else
               {
                  return 0 ;
               }
            case 8 :
               if ( getVGrid_Total( ) > ((subuwlancamento_proposta03)element).getVGrid_Total( ) )
               {
                  return 1 ;
               }
               else if ( getVGrid_Total( ) < ((subuwlancamento_proposta03)element).getVGrid_Total( ) )
               {
                  return -1 ;
               }
               else
               {
                  return 0 ;
               }
            case 9 :
               if ( getVGrid_licitacao_lote_id( ) > ((subuwlancamento_proposta03)element).getVGrid_licitacao_lote_id( ) )
               {
                  return 1 ;
               }
               else if ( getVGrid_licitacao_lote_id( ) < ((subuwlancamento_proposta03)element).getVGrid_licitacao_lote_id( ) )
               {
                  return -1 ;
               }
               else
               {
                  return 0 ;
               }
            default :
               return 0 ;
         }
      }

      /// <summary>
      /// True only when all ten fields hold their cleared values: zero for numbers and, by
      /// StringUtil.StrCmp, an empty string for text. A row with only a description set is not
      /// empty.
      /// </summary>
      public override bool isEmpty( )
      {
         return ((getVGrid_produto_servico_id( )==0) && (getVGrid_seq( )==0) && (getVGrid_produto_servico_codigo( )==0) && (GeneXus.Utils.StringUtil.StrCmp(getVGrid_produto_servico_descricao( ), "")==0) && (GeneXus.Utils.StringUtil.StrCmp(getVGrid_Marca( ), "")==0) && (GeneXus.Utils.StringUtil.StrCmp(getVGrid_unidade_medida_descricao( ), "")==0) && (getVGrid_Quantidade( )==System.Convert.ToDecimal(0)) && (getVGrid_Valor( )==System.Convert.ToDecimal(0)) && (getVGrid_Total( )==System.Convert.ToDecimal(0)) && (getVGrid_licitacao_lote_id( )==0) ) ;
      }

      /// <summary>
      /// Applies the same ten tests as isEmpty, but is not an override, so it is reached only
      /// through this class.
      /// </summary>
      public bool isRealEmpty( )
      {
         return ((getVGrid_produto_servico_id( )==0) && (getVGrid_seq( )==0) && (getVGrid_produto_servico_codigo( )==0) && (GeneXus.Utils.StringUtil.StrCmp(getVGrid_produto_servico_descricao( ), "")==0) && (GeneXus.Utils.StringUtil.StrCmp(getVGrid_Marca( ), "")==0) && (GeneXus.Utils.StringUtil.StrCmp(getVGrid_unidade_medida_descricao( ), "")==0) && (getVGrid_Quantidade( )==System.Convert.ToDecimal(0)) && (getVGrid_Valor( )==System.Convert.ToDecimal(0)) && (getVGrid_Total( )==System.Convert.ToDecimal(0)) && (getVGrid_licitacao_lote_id( )==0) ) ;
      }

      /// <summary>
      /// Writes one field into a grid cell. Integer columns are widened to long, decimal columns go
      /// through GxConvert.AnyDecimalToJDecimal, and text is passed as it is. An index outside 0 to
      /// 9 leaves the cell untouched.
      /// </summary>
      public override void setColumn( com.genexus.ui.GXComponent cell , int field )
      {
         switch ( field )
         {
            case 0 :
               // The cast to long only widens the int, so no value is lost.
               cell.setValue( (long)(getVGrid_produto_servico_id( )) );
               break;
            case 1 :
               cell.setValue( (long)(getVGrid_seq( )) );
               break;
            case 2 :
               cell.setValue( (long)(getVGrid_produto_servico_codigo( )) );
               break;
            case 3 :
               cell.setValue( getVGrid_produto_servico_descricao( ) );
               break;
            case 4 :
               cell.setValue( getVGrid_Marca( ) );
               break;
            case 5 :
               cell.setValue( getVGrid_unidade_medida_descricao( ) );
               break;
            case 6 :
               cell.setValue( GeneXus.Windows.GxConvert.AnyDecimalToJDecimal( getVGrid_Quantidade( )) );
               break;
            case 7 :
               cell.setValue( GeneXus.Windows.GxConvert.AnyDecimalToJDecimal( getVGrid_Valor( )) );
               break;
            case 8 :
               cell.setValue( GeneXus.Windows.GxConvert.AnyDecimalToJDecimal( getVGrid_Total( )) );
               break;
            case 9 :
               cell.setValue( (long)(getVGrid_licitacao_lote_id( )) );
               break;
         }
      }

      /// <summary>
      /// Returns an empty string for every index; in this class, field values reach cells only
      /// through setColumn.
      /// </summary>
      public override string getColumn( int field )
      {
         return "" ;
      }

      /// <summary>
      /// Returns true when the cell's current value equals the stored field, and false when it
      /// differs or the index is outside 0 to 9. Each case casts the cell to its column's control
      /// type (GUIObjectInt, GUIObjectString or GUIObjectDecimal2), so a cell of another type
      /// throws InvalidCastException.
      /// </summary>
      public bool isFieldChanged( com.genexus.ui.GXComponent cell , int field )
      {
         switch ( field )
         {
            case 0 :
               return (((com.genexus.ui.GUIObjectInt)cell).getValue() == getVGrid_produto_servico_id());
            case 1 :
               return (((com.genexus.ui.GUIObjectInt)cell).getValue() == getVGrid_seq());
            case 2 :
               return (((com.genexus.ui.GUIObjectInt)cell).getValue() == getVGrid_produto_servico_codigo());
            case 3 :
               // Text columns are compared with GXutil.strcmp rather than ==, and a result of 0 is
               // read as equal.
               return (com.genexus.GXutil.strcmp(((com.genexus.ui.GUIObjectString)cell).getValue(), getVGrid_produto_servico_descricao())==0);
            case 4 :
               return (com.genexus.GXutil.strcmp(((com.genexus.ui.GUIObjectString)cell).getValue(), getVGrid_Marca())==0);
            case 5 :
               return (com.genexus.GXutil.strcmp(((com.genexus.ui.GUIObjectString)cell).getValue(), getVGrid_unidade_medida_descricao())==0);
            case 6 :
               return (((GeneXus.Windows.GUIObjectDecimal2)cell).getValue() == getVGrid_Quantidade());
            case 7 :
               return (((GeneXus.Windows.GUIObjectDecimal2)cell).getValue() == getVGrid_Valor());
            case 8 :
               return (((GeneXus.Windows.GUIObjectDecimal2)cell).getValue() == getVGrid_Total());
            case 9 :
               return (((com.genexus.ui.GUIObjectInt)cell).getValue() == getVGrid_licitacao_lote_id());
         }
         return false ;
      }

      /// <summary>
      /// Reads one value back from an edited cell through the getter that matches the column's type
      /// and stores it. Unknown indexes change nothing.
      /// </summary>
      public override void setField( int i , com.genexus.ui.GXComponent value )
      {
         switch ( i )
         {
            case 0 :
               setVGrid_produto_servico_id( value.getIntValue() );
               break;
            case 1 :
               setVGrid_seq( value.getIntValue() );
               break;
            case 2 :
               setVGrid_produto_servico_codigo( value.getIntValue() );
               break;
            case 3 :
               setVGrid_produto_servico_descricao( value.getStringValue() );
               break;
            case 4 :
               setVGrid_Marca( value.getStringValue() );
               break;
            case 5 :
               setVGrid_unidade_medida_descricao( value.getStringValue() );
               break;
            case 6 :
               // The cell's decimal value passes through GxConvert.AnyDecimalToDecimal before it
               // is stored, the reverse of the AnyDecimalToJDecimal conversion setColumn applies
               // on the way out.
               setVGrid_Quantidade( GeneXus.Windows.GxConvert.AnyDecimalToDecimal( value.getDecimalValue() )) ;
               break;
            case 7 :
               setVGrid_Valor( GeneXus.Windows.GxConvert.AnyDecimalToDecimal( value.getDecimalValue() )) ;
               break;
            case 8 :
               setVGrid_Total( GeneXus.Windows.GxConvert.AnyDecimalToDecimal( value.getDecimalValue() )) ;
               break;
            case 9 :
               setVGrid_licitacao_lote_id( value.getIntValue() );
               break;
         }
      }

      /// <summary>
      /// Copies a single column from another row by index and leaves the other nine fields of this
      /// row unchanged; the other row must be of this class.
      /// </summary>
      public override void setField( int i , com.genexus.ui.GXSubfileElement element )
      {
         switch ( i )
         {
            case 0 :
               setVGrid_produto_servico_id( ((subuwlancamento_proposta03)element).getVGrid_produto_servico_id() );
               break;
            case 1 :
               setVGrid_seq( ((subuwlancamento_proposta03)element).getVGrid_seq() );
               break;
            case 2 :
               setVGrid_produto_servico_codigo( ((subuwlancamento_proposta03)element).getVGrid_produto_servico_codigo() );
               break;
            case 3 :
               setVGrid_produto_servico_descricao( ((subuwlancamento_proposta03)element).getVGrid_produto_servico_descricao() );
               break;
            case 4 :
               setVGrid_Marca( ((subuwlancamento_proposta03)element).getVGrid_Marca() );
               break;
            case 5 :
               setVGrid_unidade_medida_descricao( ((subuwlancamento_proposta03)element).getVGrid_unidade_medida_descricao() );
               break;
            case 6 :
               setVGrid_Quantidade( ((subuwlancamento_proposta03)element).getVGrid_Quantidade() );
               break;
            case 7 :
               setVGrid_Valor( ((subuwlancamento_proposta03)element).getVGrid_Valor() );
               break;
            case 8 :
               setVGrid_Total( ((subuwlancamento_proposta03)element).getVGrid_Total() );
               break;
            case 9 :
               setVGrid_licitacao_lote_id( ((subuwlancamento_proposta03)element).getVGrid_licitacao_lote_id() );
               break;
         }
      }

   }

}
