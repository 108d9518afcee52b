/*
 * XAML markup extension that looks up a UI string through AppResources.Get once, when the element
 * is created. ContentProperty lets the key be written as the extension's single unnamed argument.
 */
using System;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace Velralio.Resources.Strings
{
    [ContentProperty(nameof(Key))]
    public class TrExtension : IMarkupExtension<string>
    {
        public string Key { get; set; } = "";

        public string ProvideValue(IServiceProvider serviceProvider)
            => AppResources.Get(Key);

        object IMarkupExtension.ProvideValue(IServiceProvider serviceProvider)
            => ProvideValue(serviceProvider);
    }
}
