/*
 * Checks that every page the built program names as a .xaml literal has a compiled .baml entry. It
 * collects those literals from LawFirm.exe's metadata and reads the keys of its embedded
 * LawFirm.g.resources. It then maps each literal to the resource key it should have.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection.Metadata;
using System.Reflection.Metadata.Ecma335;
using System.Reflection.PortableExecutable;
using System.Resources;
using Xunit;

namespace LawFirm.Tests
{
    public class StartTests
    {
        [Fact]
        public void EveryPageTheProgramNamesIsCompiled()
        {
            using var pe = new PEReader(File.OpenRead(Path.Combine(AppContext.BaseDirectory, "LawFirm.exe")));
            MetadataReader metadata = pe.GetMetadataReader();

            var pages = new List<string>();
            // Walks every literal in the user-string heap, starting at its first entry at offset
            // 1.
            for (UserStringHandle h = MetadataTokens.UserStringHandle(1); !h.IsNil; h = metadata.GetNextHandle(h))
            {
                string s = metadata.GetUserString(h);
                if (s.EndsWith(".xaml", StringComparison.OrdinalIgnoreCase))
                {
                    pages.Add(s);
                }
            }

            ManifestResource resource = metadata.ManifestResources.Select(metadata.GetManifestResource)
                .Single(r => metadata.GetString(r.Name) == "LawFirm.g.resources");
            PEMemoryBlock section = pe.GetSectionData(pe.PEHeaders.CorHeader!.ResourcesDirectory.RelativeVirtualAddress);
            BlobReader blob = section.GetReader((int)resource.Offset, section.Length - (int)resource.Offset);
            // Each manifest resource starts with a 4-byte length, followed by that many bytes of
            // .resources data.
            byte[] bytes = blob.ReadBytes(blob.ReadInt32());

            var compiled = new List<string>();
            IDictionaryEnumerator entries = new ResourceReader(new MemoryStream(bytes)).GetEnumerator();
            while (entries.MoveNext())
            {
                compiled.Add((string)entries.Key);
            }

            foreach (string page in pages)
            {
                // For example, "/LawFirm;component/src/Welcome.xaml" becomes "src/welcome.xaml",
                // then "src/welcome", and finally "src/welcome.baml".
                string baml = page.Replace("/LawFirm;component/", "").ToLowerInvariant()[..^".xaml".Length] + ".baml";
                Assert.Contains(baml, compiled);
            }
            // Without this check, the loop would pass without testing anything if no .xaml
            // literals were found.
            Assert.Contains("src/Welcome.xaml", pages);
        }
    }
}
