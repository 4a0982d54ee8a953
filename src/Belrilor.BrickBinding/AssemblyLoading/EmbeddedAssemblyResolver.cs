using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;

namespace AssemblyLoading
{
	/// <summary>
	/// Serves assemblies stored as manifest resources of this assembly when the runtime cannot find
	/// them by normal probing. Each resource name is derived from the assembly's simple name, so
	/// version, culture and key token play no part in the match.
	/// </summary>
	internal class EmbeddedAssemblyResolver 
	{
	    #region Fields

		/// <summary>
		/// Maps a simple assembly name (text before the first comma) to the loaded Assembly. It is
		/// created lazily on the first resolve, so it stays null until a resolve happens.
		/// </summary>
		private Hashtable assemblyCache; // Assembly cache dictionary
		/// <summary>
		/// Static, so repeated Install calls in one AppDomain subscribe the handler only once.
		/// </summary>
		static bool isInstalled; // set once the resolve event is installed

		#endregion
		#region Constructors

		/// <summary>
		/// The subscribed delegate holds a reference to this instance, which keeps it and its cache
		/// alive for the life of the AppDomain even though no caller keeps it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(
			 System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public EmbeddedAssemblyResolver()
		{ // constructor setting up the assembly resolve event
			// The handler is attached to the current AppDomain only, so assemblies needed in other
			// AppDomains are not served by it.
			AppDomain domain = AppDomain.CurrentDomain;
			// Each new instance adds one more handler with its own cache, so construction should
			// go through Install.
			domain.AssemblyResolve += new ResolveEventHandler(OnAssemblyResolve);

		}

		#endregion

		#region Methods


		/// <summary>
		/// Must run before the first load of an embedded assembly is requested; a resolve that
		/// fails before the handler exists is not retried.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(
			 System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static internal void Install()
		{
			// Setting the flag before construction means a second call never adds a second
			// handler, even if the first construction throws.
			if (!isInstalled)
			{
				isInstalled = true;
				new EmbeddedAssemblyResolver(); // Installing the assembly resolve event
			}
		}

		/// <summary>
		/// Runs on every failed assembly load in the AppDomain, including names not embedded here,
		/// so it must return null rather than throw for unknown names. A null return lets the
		/// runtime report the original load failure.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(
			 System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			private Assembly OnAssemblyResolve(Object sender, ResolveEventArgs args)
		{
			// First resolve creates the cache; Hashtable returns null for a missing key, which is
			// what the checks below rely on.
			if (assemblyCache == null) 
			{
				// Created here and not in the constructor, so an instance that never handles a
				// resolve allocates nothing. Resolves can run on several threads at once, so only
				// the first cache created is kept, and it is synchronized for their writes.
				System.Threading.Interlocked.CompareExchange(ref assemblyCache, Hashtable.Synchronized(new Hashtable()), null);
			}

			// Embedded resources named after the md5 hash of an assembly name hold that assembly.
			// Try to load the md5 coded assembly if it is not cached yet
			if (assemblyCache[StripVersionInfo(args.Name.Trim())] == null)
			{
				// Any failure in hashing, lookup or loading leaves the cache unchanged, and the
				// lookup below then returns null.
				try 
				{
					// This is a process-wide static that affects every RSACryptoServiceProvider
					// created afterwards, not only this method.
					RSACryptoServiceProvider.UseMachineKeyStore = true;

					// create a md5 hash from the assembly name
					MD5 md5 = new MD5CryptoServiceProvider();
					// Encoding.Unicode gives UTF-16 little-endian bytes, two per character, so
					// "Foo" hashes 6 bytes. The resource names must have been produced from the
					// same encoding and the same stripped, trimmed name.
					byte[] bytestohash = System.Text.Encoding.Unicode.GetBytes(StripVersionInfo(args.Name.Trim()));
					// MD5 yields 16 bytes, which Base64 turns into 24 characters ending in "==".
					// The resource name is the fixed prefix followed by those 24 characters.
					string md5hash = dXaLLjTidObj0cioqW.C8R5jhDLhEtPZIo8a0.DZhw96oce(14)+Convert.ToBase64String(md5.ComputeHash(bytestohash));
					md5.Clear();

					// get the embedded resource stream data of the md5 hash 
					Stream stream = typeof(EmbeddedAssemblyResolver).Assembly.GetManifestResourceStream(md5hash);
					// A null stream means no resource has that name; the method then falls through
					// and returns null for this request.
					if (stream != null) // found it?
					{ // yes, reading its bytes and load the assembly from there 
						// Failures while reading or loading the bytes are absorbed here, so the
						// outer handler and the final lookup still run.
						try {
							// The reader wraps the resource stream, and closing the reader also
							// closes that stream.
							BinaryReader br = new BinaryReader(stream);
							// Rewinds to the start so the buffer receives the whole resource.
							br.BaseStream.Position = 0;
							// Sized from the stream length, which limits a resource to what fits
							// in one int-indexed array.
							byte[] bytes = new byte[stream.Length];
							// The number of bytes read is not checked; the buffer is used as
							// filled.
							br.Read(bytes, 0, bytes.Length);
							// Closed before loading because Assembly.Load(byte[]) works from the
							// copied bytes and does not need the stream.
							br.Close();
							// Loading from bytes gives an assembly with no file location, so code
							// that asks for its Location gets an empty string.
							Assembly asm = Assembly.Load(bytes);
							assemblyCache.Add(
								StripVersionInfo(asm.FullName.Trim()),asm);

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
			// Get the assemblies...

			string assemblyName = "";
			// Initialised to empty, so a failure in the try block below still leaves the method
			// returning null.
			string assemblyNameWithoutVersionInfo = "";
			// Stays null when nothing matches, and the runtime treats a null return as "not
			// resolved".
			Assembly foundAssembly = null;
			// Covers the lookup, so an unexpected failure yields null instead of propagating out
			// of the resolve event.
			try
			{
				// Same trimming as the load step above, so both steps build the same cache key.
				assemblyName = args.Name.Trim();
				// Version, culture and public key token are dropped, so any requested version is
				// answered with whatever version is cached under that simple name.
				assemblyNameWithoutVersionInfo = StripVersionInfo(assemblyName);
				// A second request for an already loaded name is served from the cache without
				// hashing or reading the resource again.
				if (assemblyCache[assemblyNameWithoutVersionInfo] != null) 
				{
					// The cast cannot fail, because only Assembly values are added to the cache.
					foundAssembly = (Assembly)(assemblyCache[
						assemblyNameWithoutVersionInfo]);
				}
			}
			catch
			{
			}
			// Null means not found, either because no resource exists or because loading failed.
			return foundAssembly;
		}

		[System.Runtime.CompilerServices.MethodImpl(
			 System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			private string StripVersionInfo(string name)
		{
			// Trimmed again here so the method does not depend on callers trimming, and leading
			// spaces never reach the key.
			string result = name.Trim();
			// The first comma ends the simple name; a name containing an escaped comma would be
			// cut there too.
			int i = result.IndexOf(',');
			if (i >= 0) 
			{
				// Substring(0, i) keeps everything before the comma; a leading comma (i == 0)
				// leaves an empty key.
				result = result.Substring(0,i);
			}
			// The result can still carry spaces that sat just before the comma, e.g. "Foo
			// ,Version=..." gives "Foo ".
			return result;
		}

		#endregion

		#region Static Constructors

		/// <summary>
		/// Runs once per AppDomain, before Install or the constructor can run, through the same
		/// call the other static constructors here make.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(
			 System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static EmbeddedAssemblyResolver() { dXaLLjTidObj0cioqW.C8R5jhDLhEtPZIo8a0.aa(); }
		#endregion
	}
}
