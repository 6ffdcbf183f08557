/*
 * Declares a plate setup contract: a write-only list of available plate names, an int-keyed name
 * map, and a click handler of type PlateButtonClick.
 */
using System;
using System.Collections.Generic;
using Microsoft.Win32;
using System.Windows.Forms;
using Talrelor.DALLENOR.Remote;

namespace Talrelor.DALLENOR
{
    internal interface IPlateSetup
    {
        string[] AvailablePlates { set; }
        Dictionary<int, string> Plates { get; set; }
        PlateButtonClick ButtonClick { get; }
    }

    public delegate void PlateButtonClick(object sender, EventArgs e);
}
