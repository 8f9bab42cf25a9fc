/*
 * Runs the uwcarregar_arquivo program by name through ClassLoader, either directly or on a
 * thread-pool thread, and owns the database connections only when it made its own context.
 * Constructors without a context create a GxContext, load its data stores and mark the instance as
 * main; constructors given a context reuse it and leave its connections to the caller. execute
 * calls initialize before executePrivate, which runs the program and then cleanup.
 */
namespace GeneXus.Programs {
   using System;
   using GeneXus.Application;
   using GeneXus.Data;
   using GeneXus.Data.NTier;
   using GeneXus.Metadata;
   using GeneXus.Procedure;
   using GeneXus.Utils;
   using GeneXus.Windows;
   /// <summary>
   /// Adds no behavior beyond passing the handle and model context to GXJWin.
   /// </summary>
   public class wcarregar_arquivo_wrapper : GXJWin
   {
      public  wcarregar_arquivo_wrapper( int hnd ,  com.genexus.ModelContext jContext ) : base (hnd, jContext)
      {
      }
   }

   public class wcarregar_arquivo : GXWinProcedure
   {
      private IGxDataStore dsDefault ;

      public wcarregar_arquivo( int hnd ,  com.genexus.ModelContext jContext ) : base(hnd, jContext)
      {
         IsMain = true;
         context = new GxContext();
         DataStoreUtil.LoadDataStores(context);
         dsDefault = context.GetDataStore("Default");
      }

      public wcarregar_arquivo( )
      {
         context = new GxContext();
         DataStoreUtil.LoadDataStores(context);
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
      }

      public wcarregar_arquivo( IGxContext context ) : base(-1, null)
      {
         this.context = context;
         IsMain = false ;
         dsDefault = context.GetDataStore("Default");
      }

      public wcarregar_arquivo( IGxContext context ,
                                int hnd ,
                                com.genexus.ModelContext jContext ) : base(hnd, jContext)
      {
         this.context = context;
         IsMain = false;
         dsDefault = context.GetDataStore("Default");
      }

      public void release( )
      {
      }

      public void execute()
      {
         initialize();
         executePrivate();
      }

      public void executeSubmit()
      {
         wcarregar_arquivo objwcarregar_arquivo;
         objwcarregar_arquivo = new wcarregar_arquivo();
         objwcarregar_arquivo.context.SetSubmitInitialConfig(context);
         objwcarregar_arquivo.initialize();
         // The new instance is passed as the work item's state, so executePrivateCatch runs that
         // copy and not this one; the copy's context starts from this context's submit settings.
         System.Threading.ThreadPool.QueueUserWorkItem(executePrivateCatch,objwcarregar_arquivo);
      }

      void executePrivateCatch( object stateInfo )
      {
         try
         {
            ( (wcarregar_arquivo)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            // Failures are written to the event log under "Design" before they are rethrown.
            GXUtil.SaveToEventLog("Design", e);
            throw e;
         }
      }

      void executePrivate( )
      {
         // The target is looked up by name at run time and receives this context, the remote
         // handle and jContext; its execute method takes no arguments.
         ClassLoader.Execute("uwcarregar_arquivo","GeneXus.Programs.uwcarregar_arquivo", new Object[] {context ,remoteHandle, jContext}, "execute", new Object[] {});
         cleanup();
      }

      public override int getOutputType( )
      {
         return GxReportUtils.OUTPUT_RVIEWER_DLL ;
      }

      public  void cleanup( )
      {
         CloseOpenCursors();
         // Only a main instance closes the connections, so a context passed in by a caller stays
         // open for that caller.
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

   }

}
