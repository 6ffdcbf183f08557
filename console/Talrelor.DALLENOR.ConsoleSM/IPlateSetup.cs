/*
 * Plate setup contract: a write-only list of available plate names, an index-to-name map and a
 * button-click handler.
 */
using System.Collections.Generic;

namespace Talrelor.DALLENOR
{
    interface IPlateSetup
    {
        string[] AvailablePlates { set;}
        Dictionary<int, string> Plates { get; set;}
        PlateButtonClick ButtonClick { get;}
    }
}
