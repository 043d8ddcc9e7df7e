using System;
using System.Drawing;
using Xunit;

namespace BRARAREL.Tests.Part026
{
    public class HelperIconTests
    {
        // Png2Icon's job: a PNG-compressed icon entry of the asked size. Mono's System.Drawing.Icon rejects
        // such an entry (README, Png2Icon), so the icon is built where the runtime accepts it and refused here.
        [Fact]
        public void PngIconFromImage_BuildsIconOfAskedSize_OrMonoRefusesThePngEntry()
        {
            using (var img = new Bitmap(20, 10))
            {
                bool mono = Type.GetType("Mono.Runtime") != null;
                if (mono)
                    Assert.Throws<ArgumentException>(() => IconTranslation.HelperIcon.PngIconFromImage(img, 32));
                else
                    Assert.Equal(32, IconTranslation.HelperIcon.PngIconFromImage(img, 32).Width);
            }
        }
    }
}
