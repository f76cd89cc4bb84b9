/*
 * Holds the app's version and build label as one static string.
 */
using UnityEngine;

public class SLVersion
{
    public static string version = "1.1.2 b65";
}
