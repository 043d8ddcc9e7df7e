/*
 * An extension method fills an existing Window from a compiled XAML resource at a relative URI,
 * calling non-public WPF members through reflection. It resolves the resource's package part,
 * opens its stream and builds an absolute base URI from the application's pack base. It then hands
 * stream, context and window to XamlReader's LoadBaml. baseUri must be relative, because the Uri
 * constructor throws for an absolute string. If a reflected member is absent, its null result
 * throws and the catch rethrows it unchanged.
 */
using System;
using System.IO;
using System.IO.Packaging;
using System.Reflection;
using System.Windows;
using System.Windows.Markup;
using System.Windows.Navigation;

namespace BRARAREL.LinxBrowser.Misc
{
    public static class InitialComponent
    {
        public static void LoadViewFromUri(this Window window, string baseUri)
        {
            try
            {
                var uri = new Uri(baseUri, UriKind.Relative);

                // GetResourceOrContentPart: 得到项目中相应路径下文件的物理路径，以在程序域中能找到对应的文件。
                MethodInfo methodInfo = typeof(Application).GetMethod("GetResourceOrContentPart",
                           BindingFlags.NonPublic | BindingFlags.Static);

                PackagePart packagePart = methodInfo.Invoke(null, new object[] { uri }) as PackagePart;

                Stream stream = packagePart.GetStream();

                // 通过反射获取在项目中的该组件，在程序域中的物理路径。
                PropertyInfo mi = typeof(BaseUriHelper).GetProperty("PackAppBaseUri",
                        BindingFlags.Static | BindingFlags.NonPublic);
                Uri packUriForPackAppBase = mi.GetValue(null, null) as Uri;
                Uri xamlUri = new Uri(packUriForPackAppBase, uri);

                // 创建 ParserContext 对象，用于为XamlReader对象加载Xaml文件时提供上下文信息。
                var context = new ParserContext
                {
                    BaseUri = xamlUri
                };

                MethodInfo mi2 = typeof(System.Windows.Markup.XamlReader).GetMethod(name:"LoadBaml"
                                                      , bindingAttr:BindingFlags.Static | BindingFlags.NonPublic);
                mi2.Invoke(null, new object[] { stream, context, window, true });
            }
            catch (Exception)
            {
                throw;
            }


        }//END public static void LoadViewFromUri(this Window window, string baseUri)
    }
}
