using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using COMMPOINTLib;
using Xunit;

public class DeclarationTests
{
    // new CommPoint() reaches CommPointClass, and each of its calls reaches the control's member
    // of the same number. Creating the class needs Windows COM, so this reads the declarations.
    [Fact]
    public void CommPointCreatesTheClassWhoseMethodsKeepTheDispatchNumbers()
    {
        Assert.Equal(typeof(CommPointClass), typeof(CommPoint).GetCustomAttribute<CoClassAttribute>().CoClass);

        MethodInfo[] methods = typeof(CommPointClass).GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
            .Where(method => !method.IsSpecialName).ToArray();
        Assert.Equal(typeof(_DCommPoint).GetMethods().Length, methods.Length);
        foreach (MethodInfo method in methods)
        {
            int declared = typeof(_DCommPoint).GetMethod(method.Name).GetCustomAttribute<DispIdAttribute>().Value;
            Assert.Equal(declared, method.GetCustomAttribute<DispIdAttribute>().Value);
        }
    }
}
