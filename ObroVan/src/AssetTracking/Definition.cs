using System;
using System.Windows;
using System.Windows.Controls.Primitives;

namespace ObroVan.AssetTracking
{
    /// <summary>
    /// Handler signature for tab item events carrying an hTabItemEventArg.
    /// </summary>
    public delegate void hTabControlItemHandler(Object sender, hTabItemEventArg arg);

}
