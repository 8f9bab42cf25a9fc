namespace GeneXus.Programs {
   using System;
   using GeneXus.Application;
   /// <summary>
   /// One row of the main window's list of saved tenders: the tender and the file it was read
   /// from.
   /// </summary>
   [Serializable]
   public class Sdtsdt_licitacao_sdt_licitacaoItem
   {
      public Sdtsdt_licitacao_sdt_licitacaoItem( )
      {
      }

      public Sdtsdt_licitacao_sdt_licitacaoItem( IGxContext context )
      {
      }

      public int gxTpr_Licitacao_id { get; set; }

      public int gxTpr_Licitacao_num { get; set; }

      public short gxTpr_Licitacao_ano { get; set; }

      public string gxTpr_Caminho { get; set; } = "" ;
   }

}
