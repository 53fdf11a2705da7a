/*
 * Declares a hash-type choice (MD5, SHA1 or SHA512) and the interface an application implements to
 * describe itself, give the Uri of its update XML and supply a Form as context.
 */
using System;
using System.IO.Compression;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace BootWhats.Handlers.AtualizacaoServico
{
    enum HashType
    {
        MD5,
        SHA1,
        SHA512
    }

    public interface ISharpUpdatable
    {
        string ApplicationName { get; }
        string ApplicationID { get; }
        Assembly ApplicationAssembly { get; }
        System.Drawing.Icon ApplicationIcon { get; }
        Uri UpdateXmlLocation { get; }
        Form Context { get; }
    }
}
