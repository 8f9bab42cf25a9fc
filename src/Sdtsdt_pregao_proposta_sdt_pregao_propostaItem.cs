/*
 * Holds one line of a tender's proposal as it passes between the proposal XML file and the
 * proposal window. The window's grid load copies every property except the tender id, number and
 * year into a grid row. On save, only Marca, Valor and Total are copied back, into the item whose
 * lote, product and seq match the row.
 */
namespace GeneXus.Programs {
   using System;
   using System.Xml.Serialization;
   using GeneXus.Application;
   /// <summary>
   /// One item of a tender's proposal. The collection's XML, root sdt_pregao_proposta with one
   /// sdt_pregao_propostaItem an item in namespace Proposta, is the file that is imported and
   /// saved. An element that a file lacks stays empty.
   /// </summary>
   [XmlType(TypeName = "sdt_pregao_propostaItem", Namespace = "Proposta")]
   [Serializable]
   public class Sdtsdt_pregao_proposta_sdt_pregao_propostaItem
   {
      public Sdtsdt_pregao_proposta_sdt_pregao_propostaItem( )
      {
      }

      public Sdtsdt_pregao_proposta_sdt_pregao_propostaItem( IGxContext context )
      {
      }

      /// <summary>
      /// Only the first item's licitacao_id is read by the window, for the header and the saved
      /// file's name.
      /// </summary>
      [XmlElement(ElementName = "licitacao_id")]
      public int gxTpr_Licitacao_id { get; set; }

      [XmlElement(ElementName = "licitacao_num")]
      public int gxTpr_Licitacao_num { get; set; }

      [XmlElement(ElementName = "licitacao_ano")]
      public short gxTpr_Licitacao_ano { get; set; }

      [XmlElement(ElementName = "licitacao_lote_id")]
      public int gxTpr_Licitacao_lote_id { get; set; }

      [XmlElement(ElementName = "produto_servico_id")]
      public int gxTpr_Produto_servico_id { get; set; }

      [XmlElement(ElementName = "seq")]
      public int gxTpr_Seq { get; set; }

      [XmlElement(ElementName = "produto_servico_codigo")]
      public int gxTpr_Produto_servico_codigo { get; set; }

      [XmlElement(ElementName = "produto_servico_descricao")]
      public string gxTpr_Produto_servico_descricao { get; set; } = "" ;

      [XmlElement(ElementName = "Marca")]
      public string gxTpr_Marca { get; set; } = "" ;

      [XmlElement(ElementName = "unidade_medida_descricao")]
      public string gxTpr_Unidade_medida_descricao { get; set; } = "" ;

      /// <summary>
      /// Marca, Quantidade, Valor and Total use capitalised element names, unlike the other
      /// elements. XML element names are matched case-sensitively, so a file must use exactly these
      /// names for the values to be read.
      /// </summary>
      [XmlElement(ElementName = "Quantidade")]
      public decimal gxTpr_Quantidade { get; set; }

      [XmlElement(ElementName = "Valor")]
      public decimal gxTpr_Valor { get; set; }

      /// <summary>
      /// Total is not computed here. The window sets it to Quantidade × Valor when Valor is edited;
      /// otherwise it keeps the file's value.
      /// </summary>
      [XmlElement(ElementName = "Total")]
      public decimal gxTpr_Total { get; set; }
   }

}
