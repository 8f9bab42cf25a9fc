/*
 * Opens the proposal window for a given collection and mode, then releases its own resources.
 * execute stores both arguments and resets the error code. It then has ClassLoader.Execute create
 * uwlancamento_proposta by name, with this procedure's context and handles, and call the window's
 * execute with the same collection and mode. cleanup runs after that call returns.
 */
namespace GeneXus.Programs {
   using System;
   using GeneXus.Application;
   using GeneXus.Data;
   using GeneXus.Metadata;
   using GeneXus.Procedure;
   using GeneXus.Utils;
   using GeneXus.Windows;
   /// <summary>
   /// Procedure that opens the uwlancamento_proposta window on a tender's proposal: mode 1 to
   /// fill it in and save it, mode 2 to view it.
   /// </summary>
   public class wlancamento_proposta : GXWinProcedure
   {
      private IGxDataStore dsDefault ;

      public wlancamento_proposta( IGxContext context ,
                                   int hnd ,
                                   com.genexus.ModelContext jContext ) : base(hnd, jContext)
      {
         this.context = context;
         IsMain = false;
         dsDefault = context.GetDataStore("Default");
      }

      public void execute( IGxCollection aP0_sdt_pregao_proposta ,
                           short aP1_Modo )
      {
         this.AV8sdt_pregao_proposta = aP0_sdt_pregao_proposta;
         this.AV9Modo = aP1_Modo;
         initialize();
         executePrivate();
      }

      void executePrivate( )
      {
         // The mode is passed as a short, the type the window's execute takes for its second
         // parameter.
         ClassLoader.Execute("uwlancamento_proposta","GeneXus.Programs.uwlancamento_proposta", new Object[] {context ,remoteHandle, jContext}, "execute", new Object[] {AV8sdt_pregao_proposta,AV9Modo});
         cleanup();
      }

      public override int getOutputType( )
      {
         return GxReportUtils.OUTPUT_RVIEWER_DLL ;
      }

      public  void cleanup( )
      {
         CloseOpenCursors();
         // IsMain is false from the constructor, so the context's connections are left open for
         // the caller.
         if ( IsMain )
         {
            context.CloseConnections();
         }
      }

      protected void CloseOpenCursors( )
      {
      }

      public override void initialize( )
      {
         context.Gx_err = 0;
      }

      private short AV9Modo ;
      [GeneXus.Utils.ObjectCollection(ItemType=typeof( Sdtsdt_pregao_proposta_sdt_pregao_propostaItem ))]
      private IGxCollection AV8sdt_pregao_proposta ;
   }

}
