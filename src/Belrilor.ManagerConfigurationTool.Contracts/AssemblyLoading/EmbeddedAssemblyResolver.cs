/*
 * Resolves assemblies the runtime cannot find by loading them from manifest resources of the
 * assembly that holds this class. Register builds one instance, whose constructor hooks
 * OnAssemblyResolve to the current AppDomain's AssemblyResolve event. For each request the short
 * name is hashed with MD5, Base64-encoded and appended to a prefix to form the resource name. The
 * resource bytes are loaded as an assembly and cached by short name in a per-instance Hashtable,
 * and the answer is read back from that cache. Every failure is swallowed and returns null.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;

namespace AssemblyLoading
{
    class EmbeddedAssemblyResolver
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public EmbeddedAssemblyResolver()
        {
            AppDomain domain;

            domain = AppDomain.CurrentDomain;
            // The event keeps this instance reachable through the delegate, so no field needs to
            // hold it.
            domain.AssemblyResolve += new ResolveEventHandler(OnAssemblyResolve);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void Register()
        {
            // The flag is set before the instance is built, so later calls add no second handler.
            if (registered == false)
            {
                registered = true;
                new EmbeddedAssemblyResolver();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Assembly OnAssemblyResolve(object sender, ResolveEventArgs args)
        {
            // The cache is created lazily on the first resolve request and lives for the lifetime
            // of this instance. Resolves can run on several threads at once, so only the first
            // cache created is kept, and it is synchronized for their writes.
            if (loadedAssemblies == null)
            {
                System.Threading.Interlocked.CompareExchange(ref loadedAssemblies, Hashtable.Synchronized(new Hashtable()), null);
            }

            if (loadedAssemblies[GetShortName(args.Name.Trim())] == null)
            {
                try
                {
                    RSACryptoServiceProvider.UseMachineKeyStore = true;
                    MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
                    // Encoding.Unicode gives UTF-16 little-endian bytes, so the resource name
                    // depends on the exact casing of the short name.
                    byte[] nameBytes = Encoding.Unicode.GetBytes(GetShortName(args.Name.Trim()));
                    // The 16-byte MD5 digest always encodes to 24 Base64 characters ending in
                    // "==".
                    string resourceName = b.y8RNa1WwwhTtRuMF9C.WxHQ0XoHv(14) + Convert.ToBase64String(md5.ComputeHash(nameBytes));
                    md5.Clear();
                    Stream stream = typeof(EmbeddedAssemblyResolver).Assembly.GetManifestResourceStream(resourceName);
                    // A null stream means no resource matches this name, and the lookup below then
                    // returns null.
                    if (stream != null)
                    {
                        try
                        {
                            BinaryReader reader = new BinaryReader(stream);
                            reader.BaseStream.Position = 0;
                            byte[] data = new byte[stream.Length];
                            reader.Read(data, 0, data.Length);
                            reader.Close();
                            Assembly assembly = System.Reflection.Assembly.Load(data);
                            // The key comes from the loaded assembly's own name, not the requested
                            // one. If another thread added the key first, Add throws and the empty
                            // catch drops this copy.
                            loadedAssemblies.Add(GetShortName(assembly.FullName.Trim()), assembly);
                        }
                        catch
                        {
                        }
                    }
                }
                catch (Exception)
                {
                }
            }

            string fullName = "";
            string shortName = "";
            Assembly result = null;

            try
            {
                fullName = args.Name.Trim();
                shortName = GetShortName(fullName);
                // This lookup serves both entries that were already cached and ones loaded just
                // above.
                if (loadedAssemblies[shortName] != null)
                {
                    result = (Assembly)(loadedAssemblies[shortName]);
                }
            }
            catch
            {
            }

            return result;
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string GetShortName(string name)
        {
            string shortName;
            int commaIndex;

            shortName = name.Trim();
            commaIndex = shortName.IndexOf(',');
            if (commaIndex >= 0)
            {
                shortName = shortName.Substring(0, commaIndex);
            }
            return shortName;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static EmbeddedAssemblyResolver()
        {
            b.y8RNa1WwwhTtRuMF9C.IFmYPm14h();
        }

        /// <summary>
        /// Stays null until the first resolve request.
        /// </summary>
        private Hashtable loadedAssemblies;
        private static bool registered;
    }
}
