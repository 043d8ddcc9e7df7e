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
                FileStream stream = new FileStream(args[1], FileMode.Create);
                int size;
                int.TryParse(args[2], out size);
                Icon icon = IconTranslation.HelperIcon.PngIconFromImage(image, size);
                //　要素をファイルに保存
                icon.Save(stream);
                stream.Close();
            }
            catch (Exception e)
            {

            }

        }
    }
}
