// Stand-in for the GeneXus Win runtime's application, context, configuration and class loading
// (com.genexus, java.lang, GeneXus.Application, GeneXus.Data, GeneXus.Metadata,
// GeneXus.Configuration, GeneXus.Procedure), which no registry serves: a small working
// replacement with only the members that the program calls. The program has no database.
namespace java.lang
{
   public class Class
   {
      public System.Type type ;

      public static Class FromType( System.Type type )
      {
         return new Class() { type = type } ;
      }
   }
}

namespace com.genexus
{
   using System;
   using System.Windows.Forms;

   public class ModelContext
   {
      public java.lang.Class mainClass ;

      public ModelContext( java.lang.Class mainClass )
      {
         this.mainClass = mainClass;
      }
   }

   public class Application
   {
      public static object realMainProgram ;

      public static void init( java.lang.Class mainClass )
      {
         System.Windows.Forms.Application.EnableVisualStyles();
      }

      public static void cleanup( ModelContext context , object panel , int remoteHandle )
      {
         if ( panel == realMainProgram )
         {
            realMainProgram = null;
         }
      }
   }

   public class GXutil
   {
      /// <summary>
      /// When set, messages and file choices go to this function, given ("msg", text) or
      /// ("file", folder), and a file choice takes its answer; else they are shown to the user.
      /// </summary>
      public static Func<string, string, string> dialog ;

      public static void msg( IWin32Window owner , string text )
      {
         if ( dialog != null )
         {
            dialog("msg", text);
         }
         else
         {
            MessageBox.Show(owner, text);
         }
      }

      /// <summary>Compares as the program's strings compare: trailing spaces don't count.</summary>
      public static int strcmp( string a , string b )
      {
         return string.CompareOrdinal((a ?? "").TrimEnd(' '), (b ?? "").TrimEnd(' ')) ;
      }
   }

   public class GXTypeConstants
   {
      public const int NUMERIC = 2 ;
      public const int VARCHAR = 12 ;
   }
}

namespace GeneXus.Data
{
   public interface IGxDataStore
   {
   }
}

namespace GeneXus.Data.NTier
{
   using GeneXus.Application;

   public class DataStoreUtil
   {
      class GxDataStore : GeneXus.Data.IGxDataStore
      {
      }

      public static void LoadDataStores( IGxContext context )
      {
         ((GxContext)context).DataStores["Default"] = new GxDataStore();
      }
   }
}

namespace GeneXus.Application
{
   using System;
   using System.Collections.Generic;
   using System.IO;
   using GeneXus.Data;

   public interface IGxContext
   {
      short Gx_err { get; set; }
      IGxDataStore GetDataStore( string id );
      void CloseConnections( );
      void SetSubmitInitialConfig( IGxContext context );
      void SetDefaultTheme( string theme );
      string GetTheme( );
      string GetImagePath( string id , string kbId , string theme );
   }

   public class GxContext : IGxContext
   {
      public Dictionary<string, IGxDataStore> DataStores = new Dictionary<string, IGxDataStore>();
      string theme = "" ;

      public short Gx_err { get; set; }

      public IGxDataStore GetDataStore( string id )
      {
         IGxDataStore store ;
         DataStores.TryGetValue(id, out store);
         return store ;
      }

      /// <summary>No data store opens a connection: the program has no database.</summary>
      public void CloseConnections( )
      {
      }

      public void SetSubmitInitialConfig( IGxContext context )
      {
         theme = context.GetTheme();
      }

      public void SetDefaultTheme( string theme )
      {
         this.theme = theme;
      }

      public string GetTheme( )
      {
         return theme ;
      }

      /// <summary>The image of that id in the theme's folder under Resources beside the program.</summary>
      public string GetImagePath( string id , string kbId , string theme )
      {
         return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources", theme, id + ".png") ;
      }
   }
}

namespace GeneXus.Metadata
{
   using System;
   using System.Reflection;
   using System.Runtime.ExceptionServices;

   public class ClassLoader
   {
      /// <summary>Creates the named class with the given constructor arguments and calls the method.</summary>
      public static void Execute( string assemblyName , string className , object[] constructorArgs , string method , object[] args )
      {
         Type type = FindType(className) ;
         object instance = Activator.CreateInstance(type, constructorArgs);
         try
         {
            type.GetMethod(method).Invoke(instance, args);
         }
         catch ( TargetInvocationException e )
         {
            ExceptionDispatchInfo.Capture(e.InnerException).Throw();
         }
      }

      /// <summary>The class of that full name in any assembly loaded, or null.</summary>
      internal static Type FindType( string className )
      {
         Type type = null ;
         foreach ( Assembly assembly in AppDomain.CurrentDomain.GetAssemblies() )
         {
            type = type ?? assembly.GetType(className);
         }
         return type ;
      }
   }
}

namespace GeneXus.Configuration
{
   using System;
   using System.IO;
   using System.Xml;

   public class Config
   {
      /// <summary>The configuration file; when null, the program's own.</summary>
      public static string ConfigFileName ;

      public static string GetValue( string key )
      {
         string file = ConfigFileName ?? AppDomain.CurrentDomain.SetupInformation.ConfigurationFile ;
         if ( ! File.Exists(file) )
         {
            return null ;
         }
         XmlDocument doc = new XmlDocument();
         doc.Load(file);
         XmlElement add = (XmlElement)doc.SelectSingleNode("/configuration/appSettings/add[@key='" + key + "']");
         return add == null ? null : add.GetAttribute("value") ;
      }
   }
}

namespace GeneXus.Procedure
{
   public class GxReportUtils
   {
      public const int OUTPUT_RVIEWER_DLL = 1 ;
   }
}
