using System.Security.Cryptography.X509Certificates;
using System.Security.AccessControl;
using System.Security.Cryptography;
using UnityEngine;

public class Utility
{
   
    
    /// <summary>
    /// Swaps the values of two variables.
    /// </summary>
    /// <param name="t1">T1.</param>
    /// <param name="t2">T2.</param>
    public static void Swap<QT>(ref QT t1, ref QT t2)
    {
        // Swaps by reference, so SwitchQueue can exchange its two queue fields in place.
        QT t = t1;
        t1 = t2;
        t2 = t;
    }
}
