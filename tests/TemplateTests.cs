using System.IO;
using System.Linq;
using VELREZA.Assessment.ScheduleFileVerifier;
using VELREZA.Common.BusinessEntity.Constants;
using Xunit;

namespace ScheduleFileVerifier.Tests
{
    public class TemplateTests
    {
        /// <summary>
        /// Each schedule the two windows list has a template under its default name whose
        /// header row is the one its validator expects.
        /// </summary>
        [Fact]
        public void EveryListedScheduleHasATemplateItsValidatorAccepts()
        {
            var fileTypes = Utility.GetBatchjobItemsWHT()
                .Concat(Utility.GetBatchjobItemsWHTCredit((int)TaxTypeCode.PIT))
                .Concat(Utility.GetBatchjobItemsWHTCredit((int)TaxTypeCode.IIT))
                .Concat(Utility.GetBatchjobItemsWHTCredit((int)TaxTypeCode.CIT))
                .Where(f => f.FileTypeCode != FileType.Unspecify)
                .ToList();
            Assert.Equal(30, fileTypes.Count);

            foreach (FileType fileType in fileTypes)
            {
                string path = Path.Combine("Templates", Utility.GetDefaultFileName(fileType.FileTypeCode, "2122"));

                Assert.True(File.Exists(path), path);
                Assert.Null(Utility.DoValidation(fileType.FileTypeCode, Utility.GetFile(path), 2122));
            }
        }
    }
}
