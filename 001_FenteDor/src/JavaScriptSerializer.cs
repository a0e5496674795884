namespace FenteDor
{
    /// <summary>
    /// Empty type in the FenteDor namespace; inside this namespace an unqualified
    /// JavaScriptSerializer resolves here first.
    /// </summary>
    class JavaScriptSerializer
    { 
    }
}
