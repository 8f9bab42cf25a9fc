// Stand-in for the GeneXus Win runtime's collections, files and string functions
// (GeneXus.Utils), which no registry serves: a small working replacement with only the members
// that the program calls. Drive-letter paths (C:\...) map under the folder that the setting
// DRIVE_ROOT of the configuration file names (default /), and backslashes become /.
namespace GeneXus.Utils
{
   using System;
   using System.Collections.Generic;
   using System.IO;
   using System.Xml;
   using System.Xml.Serialization;
   using GeneXus.Application;
   using GeneXus.Configuration;

   public interface IGxCollection
   {
      int Count { get; }
      object CurrentItem { get; set; }
      object Item( int i );
      void Clear( );
      void Add( object item , int index );
      bool FromXml( string path , string name );
      string ToXml( bool header , bool state , string name , string nameSpace );
   }

   public class ObjectCollectionAttribute : Attribute
   {
      public Type ItemType { get; set; }
   }

   /// <summary>A 1-based list of items; its XML is the collection element holding one element an item.</summary>
   public class GxObjectCollection : IGxCollection
   {
      List<object> items = new List<object>();
      string itemName ;
      string nameSpace ;
      Type type ;

      public GxObjectCollection( IGxContext context , string xmlName , string nameSpace , string typeName , string typeNameSpace )
      {
         itemName = xmlName.Substring(xmlName.IndexOf('.') + 1);
         this.nameSpace = nameSpace;
         type = GeneXus.Metadata.ClassLoader.FindType(typeNameSpace + "." + typeName);
      }

      public int Count
      {
         get { return items.Count ; }
      }

      public object CurrentItem { get; set; }

      public object Item( int i )
      {
         return items[i - 1] ;
      }

      public void Clear( )
      {
         items.Clear();
      }

      /// <summary>Index 0 adds at the end.</summary>
      public void Add( object item , int index )
      {
         items.Insert(index == 0 ? items.Count : index - 1, item);
      }

      XmlSerializer serializer( )
      {
         return new XmlSerializer(type, new XmlRootAttribute(itemName) { Namespace = nameSpace }) ;
      }

      /// <summary>Replaces the items by those of the file; a file that is missing leaves none.</summary>
      public bool FromXml( string path , string name )
      {
         items.Clear();
         string file = GxFile.map(path);
         if ( ! File.Exists(file) )
         {
            return false ;
         }
         XmlDocument doc = new XmlDocument();
         doc.Load(file);
         foreach ( XmlNode node in doc.DocumentElement.ChildNodes )
         {
            if ( node.LocalName == itemName )
            {
               items.Add(serializer().Deserialize(new XmlNodeReader(node)));
            }
         }
         return true ;
      }

      public string ToXml( bool header , bool state , string name , string nameSpace )
      {
         XmlSerializerNamespaces names = new XmlSerializerNamespaces();
         names.Add("", nameSpace);
         StringWriter text = new StringWriter();
         using ( XmlWriter writer = XmlWriter.Create(text, new XmlWriterSettings() { OmitXmlDeclaration = ! header, Indent = true }) )
         {
            writer.WriteStartElement(name, nameSpace);
            foreach ( object item in items )
            {
               serializer().Serialize(writer, item, names);
            }
            writer.WriteEndElement();
         }
         return text.ToString() ;
      }
   }

   public class GxDirectory
   {
      public string Source { get; set; }

      public GxDirectory( string source )
      {
         Source = source;
      }

      /// <summary>The folder's files that match, by name; a folder that is missing has none.</summary>
      public GxFileCollection GetFiles( string filter )
      {
         GxFileCollection files = new GxFileCollection();
         string folder = GxFile.map(Source);
         if ( Directory.Exists(folder) )
         {
            string[] names = Directory.GetFiles(folder, filter);
            Array.Sort(names, StringComparer.Ordinal);
            foreach ( string file in names )
            {
               files.files.Add(new GxFile(file));
            }
         }
         return files ;
      }
   }

   public class GxFileCollection
   {
      internal List<GxFile> files = new List<GxFile>();

      public int ItemCount
      {
         get { return files.Count ; }
      }

      public GxFile Item( int i )
      {
         return files[i - 1] ;
      }
   }

   public class GxFile
   {
      public string Source { get; set; }

      public GxFile( string source )
      {
         Source = source;
      }

      public string GetAbsoluteName( )
      {
         return Path.GetFullPath(map(Source)) ;
      }

      /// <summary>Writes the text as UTF-8, making the file's folder when it is missing.</summary>
      public void WriteAllText( string text , string encoding )
      {
         string file = map(Source);
         Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(file)));
         // The encoding argument is ignored in this stub, and File.WriteAllText always writes
         // UTF-8 without a byte order mark, unlike the GeneXus runtime, which writes in the
         // encoding named.
         File.WriteAllText(file, text);
      }

      internal static string map( string path )
      {
         path = path.Replace('\\', '/');
         if ( path.Length > 1 && path[1] == ':' )
         {
            path = Path.Combine(Config.GetValue("DRIVE_ROOT") ?? "/", path.Substring(2).TrimStart('/'));
         }
         return path ;
      }
   }

   public class GXDbFile
   {
      public static string PathToUrl( string path )
      {
         return new Uri(Path.GetFullPath(path)).AbsoluteUri ;
      }
   }

   public class StringUtil
   {
      public static string Trim( string s )
      {
         return s.Trim(' ') ;
      }

      public static string RTrim( string s )
      {
         return s.TrimEnd(' ') ;
      }

      public static int StrCmp( string a , string b )
      {
         return com.genexus.GXutil.strcmp(a, b) ;
      }
   }

   public class GXUtil
   {
      public static void SaveToEventLog( string source , Exception e )
      {
         Console.Error.WriteLine(source + ": " + e);
      }
   }
}
