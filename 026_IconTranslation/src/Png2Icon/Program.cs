/*
 * Loads the image named by the first argument and converts it to an icon of the size given by the
 * third. It saves the icon to the path in the second.
 */
using System;
using System.Drawing;
using System.IO;

namespace Png2Icon
{
    class Program
    {
        static void Main(string[] args)
        {

            try
            {


                Bitmap image = new Bitmap(args[0]);
                int size = int.Parse(args[2]);
                Icon icon = IconTranslation.HelperIcon.PngIconFromImage(image, size);
                FileStream stream = new FileStream(args[1], FileMode.Create);
                //　要素をファイルに保存
                icon.Save(stream);
                stream.Close();
            }
            catch (Exception e)
            {
                // Missing arguments, an unparsable size or any other failure print a message and
                // set exit code 1.
                Console.Error.WriteLine(e.Message);
                Environment.ExitCode = 1;
            }

        }
    }
}
