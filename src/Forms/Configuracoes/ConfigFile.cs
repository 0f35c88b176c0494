/*
 * Saves and loads a configuration object as an RSA-signed XML file, with the file chosen through a
 * dialog. Saving serializes the object with XmlSerializer, loads the text into an XmlDocument,
 * appends an enveloped XML digital signature and writes the file. Loading checks that signature
 * with the same key before deserializing. Unsigned, multiply signed or unparsable files are
 * reported through iTCform messages. The key lives in a static field that every constructor call
 * replaces.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using System.Xml;
using VelveBex.Controles;
using System.IO;
using System.Xml.Serialization;
using System.Security.Cryptography.Xml;
using System.Security.Cryptography;

namespace VelveBex.Forms.Configuracoes
{
    class ConfigFile
    {
        /// <summary>
        /// Shared by all instances. Because it comes from a named CSP key container, the key
        /// persists, and files verify only where that same container key is available.
        /// </summary>
        private static RSACryptoServiceProvider rsaKey;
        private ITCform iTCform;

        public ConfigFile(ITCform _iTCform)
        {
            iTCform = _iTCform;
            // Opening the named container loads its stored key pair, or creates and persists one
            // if the container does not exist yet.
            rsaKey = new System.Security.Cryptography.RSACryptoServiceProvider(new System.Security.Cryptography.CspParameters { KeyContainerName = "XML_DSIG_RSA_KEY_PRISATRO4100" });
        }

        /// <summary>
        /// Shows the save dialog first. Nothing is serialized or written if the user cancels.
        /// </summary>
        public void saveConfig(BaseDados db)
        {   
            SaveFileDialog openFileDialog = new SaveFileDialog();

            openFileDialog.FileName = "Config_PRISATRO_4100.prisatro";
            openFileDialog.Title = "Salvar Configurações";
            openFileDialog.Filter = "Arquivos de configuração PRISATRO (*.prisatro)|*.prisatro";

            if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                String xmlString = SerializeObjectToXML(db);
                // A null string means serialization threw and the exception was caught in
                // SerializeObjectToXML.
                if (xmlString == null)
                {
                    iTCform.newMessageInfo("Erro", "Erro!\nNão foi possível salvar as configurações.", (int)VelveBex.Controles.MessageInfo.Type.INFO);
                    return;
                }
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.PreserveWhitespace = true;
                
                // The serialized text starts with the UTF-8 byte-order mark decoded as a
                // character, and it is removed so that LoadXml can parse the string.
                xmlString = xmlString.Remove(0, 1);
                
                xmlDoc.LoadXml(xmlString);
                // The document is signed after loading and before saving. Because
                // PreserveWhitespace is set here and also when loading, the indented whitespace
                // counts in the digest the same way on both sides.
                SignXml(xmlDoc, rsaKey);
                xmlDoc.Save(openFileDialog.FileName);
            }
        }
        
        /// <summary>
        /// Writes the result to the console only. VerifyXml throws a CryptographicException instead
        /// of returning false when there is no Signature element or more than one.
        /// </summary>
        public void verifyXmlDoc(XmlDocument xmlDoc)
        {
            bool result = VerifyXml(xmlDoc, rsaKey);
            if (result == true)
            {
                Console.WriteLine("\n\nArquivoXML ok!!!!\n\n");
            }
            else
            {
                Console.WriteLine("\n\nArquivoXML NOK!!!!\n\n");
            }
        }

        /// <summary>
        /// Returns null on cancel, on a failed signature check, or after one of the caught
        /// exceptions; other exception types, such as deserialization errors, reach the caller.
        /// </summary>
        public BaseDados openXmlFile()
        {
            BaseDados db = new BaseDados();
            OpenFileDialog openFileDialog = new OpenFileDialog();
            
            openFileDialog.Title = "Abrir Configurações";
            openFileDialog.Filter = "Arquivos de Configuração PRISATRO (*.prisatro)|*.prisatro";

            if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.PreserveWhitespace = true;
                    // With no resolver, loading does not fetch external DTDs or entities
                    // referenced by the file.
                    xmlDoc.XmlResolver = null;
                    xmlDoc.Load(openFileDialog.FileName);
                    
                    bool result = VerifyXml(xmlDoc, rsaKey);
                    
                    if (result == false)
                    {
                        iTCform.newMessageInfo("Arquivo inválido", "Erro!\nEste arquivo foi modificado inapropriadamente e não pode ser reutilizado.", (int)VelveBex.Controles.MessageInfo.Type.INFO);
                        return null;
                    }

                    // Deserializes from the raw file text. The appended Signature element is
                    // unknown to XmlSerializer, which skips unknown elements by default.
                    string xml = File.ReadAllText(openFileDialog.FileName);

                    db = (BaseDados)DeserializeXMLToObject(xml, db.GetType());

                    return db;
                }
                catch (FileNotFoundException ex)
                {
                    Console.Write(ex.StackTrace);
                }
                catch (CryptographicException ex)
                {
                    iTCform.newMessageInfo("Arquivo inválido", "Erro!\nArquivo não reconhecido.", (int)VelveBex.Controles.MessageInfo.Type.INFO);
                    Console.Write(ex.StackTrace);
                }
                catch (XmlException ex)
                {
                    iTCform.newMessageInfo("Arquivo inválido", "Erro!\nArquivo não reconhecido.", (int)VelveBex.Controles.MessageInfo.Type.INFO);
                    Console.Write(ex.StackTrace);
                }
                
            }
            return null;
        }

        /// <summary>
        /// Writes indented UTF-8 XML to memory and decodes it back to a string. Any failure,
        /// including a null item, is logged and returns null.
        /// </summary>
        public static String SerializeObjectToXML(object item)
        {
            try
            {
                Type _type = item.GetType();
                var ser = new XmlSerializer(_type);
                var memStm = new MemoryStream();

                XmlTextWriter xtw = new XmlTextWriter(memStm, Encoding.UTF8)
                {
                    Formatting = Formatting.Indented,
                };
                using (xtw)
                {
                    ser.Serialize(xtw, item);
                    String xml = new UTF8Encoding().GetString(memStm.ToArray());
                    memStm.Dispose();
                    return xml;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Empty or null text returns null instead of throwing. Other parse failures come out of
        /// Deserialize as exceptions.
        /// </summary>
        public static object DeserializeXMLToObject(string xmlText, Type objectType)
        {
            if (string.IsNullOrEmpty(xmlText)) return null;

            var ser = new XmlSerializer(objectType);

            using (MemoryStream memStm = new MemoryStream(new UTF8Encoding().GetBytes(xmlText)))
            {
                return ser.Deserialize(memStm);
            }
        }

        /// <summary>
        /// Loads with external resolution disabled; the finally block closes the reader even when
        /// parsing throws.
        /// </summary>
        public void readXmlDoc(String fileName)
        {
            XmlTextReader reader = new XmlTextReader(fileName);
            reader.XmlResolver = null;
            XmlDocument xmlDoc = new XmlDocument();
            try
            {
                xmlDoc.Load(reader);
            }
            finally
            {
                reader.Close();
            }
        }
        
        private static void addNode(String fileName, XmlDocument xmlDoc)
        {
            XmlElement book = xmlDoc.CreateElement("book");
            book.SetAttribute("name", "DotNet Made Easy");

            XmlElement auth = xmlDoc.CreateElement("author");
            auth.InnerText = "microsoft";
            book.AppendChild(auth);

            XmlElement price = xmlDoc.CreateElement("price");
            price.InnerText = "50";
            book.AppendChild(price);

            xmlDoc.DocumentElement.AppendChild(book);
            xmlDoc.Save(fileName);
        }

        public void createXmlFile()
        {
            XmlDocument xmlDoc = new XmlDocument();
            XmlNode dcl = xmlDoc.CreateXmlDeclaration("1.0", "UTF-8", null);
            xmlDoc.AppendChild(dcl);
            
            XmlNode cfg = xmlDoc.CreateElement("", "Configuracoes", "");
        }

        private static void deleteNode(String fileName, XmlDocument xmlDoc)
        {
            XmlElement root = xmlDoc.DocumentElement;
            XmlNode oldChild = root.SelectSingleNode("book[@name='asp']");
            root.RemoveChild(oldChild);
            xmlDoc.Save(fileName);
        }

        /// <summary>
        /// An empty reference Uri signs the whole document. The enveloped transform leaves the
        /// Signature element out of the digest, so appending that element afterwards does not
        /// invalidate it.
        /// </summary>
        public static void SignXml(XmlDocument xmlDoc, RSA Key)
        {
            // Check arguments.
            if (xmlDoc == null)
                throw new ArgumentException("xmlDoc");
            if (Key == null)
                throw new ArgumentException("Key");

            // Create a SignedXml object.
            SignedXml signedXml = new SignedXml(xmlDoc);

            // Add the key to the SignedXml document.
            
            signedXml.SigningKey = Key;
            
            

            // Create a reference to be signed.
            Reference reference = new Reference();
            reference.Uri = "";

            // Add an enveloped transformation to the reference.
            XmlDsigEnvelopedSignatureTransform env = new XmlDsigEnvelopedSignatureTransform();
            reference.AddTransform(env);

            // Add the reference to the SignedXml object.
            signedXml.AddReference(reference);

            // Compute the signature.
            signedXml.ComputeSignature();

            // Get the XML representation of the signature and save
            // it to an XmlElement object.
            XmlElement xmlDigitalSignature = signedXml.GetXml();

            // Append the element to the XML document.
            xmlDoc.DocumentElement.AppendChild(
              xmlDoc.ImportNode(xmlDigitalSignature, true));
        }

        /// <summary>
        /// Requires exactly one element named Signature anywhere in the document; zero or two or
        /// more throw instead of returning false. CheckSignature then validates the digest and
        /// signature against the given key.
        /// </summary>
        public static bool VerifyXml(XmlDocument Doc, RSA Key)
        {
            // Check arguments.
            if (Doc == null)
                throw new ArgumentException("Doc");
            if (Key == null)
                throw new ArgumentException("Key");


            // Create a new SignedXml object and pass it
            // the XML document class.
            SignedXml signedXml = new SignedXml(Doc);

            // Find the "Signature" node and create a new
            // XmlNodeList object.
            XmlNodeList nodeList = Doc.GetElementsByTagName("Signature");

            // Throw an exception if no signature was found.
            if (nodeList.Count <= 0)
            {
                throw new CryptographicException("Verification failed: No Signature was found in the document.");
            }

            // This example only supports one signature for
            // the entire XML document.  Throw an exception
            // if more than one signature was found.
            if (nodeList.Count >= 2)
            {
                throw new CryptographicException("Verification failed: More that one signature was found for the document.");
            }

            // Load the first <signature> node.
            signedXml.LoadXml((XmlElement)nodeList[0]);

            // Check the signature and return the result.
            return signedXml.CheckSignature(Key);
        }

        private void RemoveSignature()
        {
            System.Xml.Linq.XDocument doc = System.Xml.Linq.XDocument.Load(@"c:\livre\teste_signed.prisatro");
            foreach (System.Xml.Linq.XElement element in doc.Document.Descendants("Signature"))
            {
                Console.WriteLine("Elemento: >>> " + element.ToString());
                if (element.ToString().Contains("Signature"))
                {
                    Console.WriteLine("elemento removido: " + element.ToString());
                    element.Remove();
                    break;
                }
            }
            doc.Save(@"c:\livre\teste_notsigned.prisatro");
        }
    }
}
