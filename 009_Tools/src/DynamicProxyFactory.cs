/*
 * Generates types at run time in one private dynamic assembly: delegate types for a given
 * signature, cached by signature, and one-off invoker objects that hold a DynamicMethod and a
 * delegate Type. The constructor must run first, because both generators define their types in the
 * module it creates. An invoker's generated method takes an object, passes the stored Type and
 * that object to a DynamicMethod instance method found by a looked-up name, and returns the result
 * as a Delegate.
 */
using System;
using System.Reflection;
using System.Reflection.Emit;
using System.Collections;
using System.Text;

internal sealed class DynamicProxyFactory
{
    /// <summary>
    /// Maps a signature key from GetFullName to the delegate Type built for it; entries are never
    /// removed.
    /// </summary>
    private Hashtable m_cachedTypes;
    private ModuleBuilder m_moduleBuilder;
    public System.Reflection.Module DynamicModule;

    public DynamicProxyFactory()
    {
        // create dynamic module
        m_cachedTypes = new Hashtable();

        #region create a new module

        // A fresh Guid names both the assembly and its module, so each factory gets its own
        // run-only assembly.
        string str = Guid.NewGuid().ToString();
        AssemblyBuilder assemblyBuilder;
        AssemblyName assemblyName = new AssemblyName(str);
        assemblyName.Version = new Version(1, 0, 0, 0);
        assemblyBuilder = System.AppDomain.CurrentDomain.DefineDynamicAssembly(
                assemblyName, AssemblyBuilderAccess.Run);

        m_moduleBuilder = assemblyBuilder.DefineDynamicModule(str);

        #endregion

        // grab module wrapper from this assembly
        System.Reflection.Module[] modules = m_moduleBuilder.Assembly.GetModules();
        // The assembly holds only the module defined just above, so the first entry is that
        // module.
        DynamicModule = modules[0];

    }

    internal Type GetOrDefineDelegateType(string name, Type returnType,
        Type[] paramTypes)
    {
        string key = GetFullName(returnType,
        paramTypes);
        // The cache key ignores name, so a later call with the same return and parameter types
        // gets the type created under the first name.
        Object obj = m_cachedTypes[key];
        if (obj == null)
        {
            obj = CreateDelegateType(name, returnType,
                paramTypes);
            m_cachedTypes[key] = obj;
        }
        return (Type)obj;
    }

    internal Object CreateInvokerInstance(DynamicMethod method,
        Type delegateType)
    {
        // Every call defines a new type named by a new Guid, so nothing is reused and each call
        // adds another type to the module.
        string str = Guid.NewGuid().ToString();
        TypeBuilder typeBuilder;
        typeBuilder = m_moduleBuilder.DefineType(
            str,
            TypeAttributes.Sealed | TypeAttributes.Public | TypeAttributes.AutoClass,
            typeof(System.Object));

        #region create member variables

        FieldBuilder method_field_builder;
        // The two private fields take their names from characters 0-3 and 4-7 of the Guid string.
        method_field_builder = typeBuilder.DefineField(
            str.Substring(0, 4),
            typeof(DynamicMethod),
             FieldAttributes.Private );

        FieldBuilder delegate_field_builder;
        delegate_field_builder = typeBuilder.DefineField(
            str.Substring(4, 4),
            typeof(Type),
            FieldAttributes.Private);

        #endregion
        #region create a constructor

        ConstructorBuilder ctorBuilder;
        // Family combined with FamANDAssem gives the Public access value, which lets
        // Activator.CreateInstance below find this constructor.
        ctorBuilder = typeBuilder.DefineConstructor(
            MethodAttributes.Family | MethodAttributes.FamANDAssem |
                MethodAttributes.HideBySig, CallingConventions.Standard,
             new Type[] { typeof(DynamicMethod), typeof(Type) });
        ConstructorInfo ci =
            typeof(System.Object).GetConstructor(
            BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance,
            null, new Type[0], null);

        ILGenerator ctorILGen = ctorBuilder.GetILGenerator();
        // The body calls the Object base constructor, then stores argument 1 in the DynamicMethod
        // field and argument 2 in the Type field.
        ctorILGen.Emit(OpCodes.Ldarg_0);
        ctorILGen.Emit(OpCodes.Call, ci);
        ctorILGen.Emit(OpCodes.Ldarg_0);
        ctorILGen.Emit(OpCodes.Ldarg_1);
        ctorILGen.Emit(OpCodes.Stfld, method_field_builder);

        ctorILGen.Emit(OpCodes.Ldarg_0);
        ctorILGen.Emit(OpCodes.Ldarg_2);
        ctorILGen.Emit(OpCodes.Stfld, delegate_field_builder);

        ctorILGen.Emit(OpCodes.Ret);
        #endregion
        #region create invoke method

        MethodBuilder methodBuilder;
        methodBuilder = typeBuilder.DefineMethod(method.Name,
            MethodAttributes.Family | MethodAttributes.FamANDAssem |
                MethodAttributes.HideBySig,
            typeof(System.Delegate),
            new Type[] { typeof(Object) });
        ILGenerator method_il = methodBuilder.GetILGenerator();

        MethodInfo DynamicMethod_Invoke = typeof(System.Reflection.Emit.DynamicMethod).GetMethod(ResourceStringLookup.GetString(
          "brdjhntsys57rxy73vdb3dyrt8syzeswyry", 61972), BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(Type), typeof(Object) }, null);

        // Pushes the stored method as the call target, then the stored Type and the Object
        // argument, matching the (Type, Object) signature of the method looked up above.
        method_il.Emit(OpCodes.Ldarg_0);
        method_il.Emit(OpCodes.Ldfld, method_field_builder);
        method_il.Emit(OpCodes.Ldarg_0);
        method_il.Emit(OpCodes.Ldfld, delegate_field_builder);
        method_il.Emit(OpCodes.Ldarg_1);
        method_il.Emit(OpCodes.Callvirt, DynamicMethod_Invoke);

        method_il.Emit(OpCodes.Ret);

        #endregion

        Type type = typeBuilder.CreateType();
        // The argument order must match the constructor signature: DynamicMethod first, then Type.
        return Activator.CreateInstance(type, new Object[] { method, delegateType });

    }

    private Type CreateDelegateType(string name,
        Type returnType, Type[] paramTypes)
    {
        #region create delegate
        TypeBuilder typeBuilder = m_moduleBuilder.DefineType(
            name,
            TypeAttributes.Sealed | TypeAttributes.Public | TypeAttributes.AutoClass,
            typeof(System.MulticastDelegate));

        // The method and the constructor get no IL body and are marked Runtime and Managed, so the
        // runtime supplies their code, as it does for delegate types.
        typeBuilder.DefineMethod(ResourceStringLookup.GetString(
          "brdjklyicpIvoke", 62015), MethodAttributes.Public |
            MethodAttributes.HideBySig | MethodAttributes.Virtual |
            MethodAttributes.FamANDAssem | MethodAttributes.Family |
                MethodAttributes.VtableLayoutMask,
             returnType, paramTypes).SetImplementationFlags(MethodImplAttributes.Runtime | MethodImplAttributes.Managed);

        typeBuilder.DefineConstructor(MethodAttributes.FamANDAssem |
                 MethodAttributes.Family | MethodAttributes.HideBySig |
                 MethodAttributes.RTSpecialName,
              CallingConventions.Standard,
              new Type[] { typeof(object), typeof(System.IntPtr) }).SetImplementationFlags(MethodImplAttributes.Runtime | MethodImplAttributes.Managed);

        return typeBuilder.CreateType();


        #endregion
    }



    private static string GetFullName(Type returnType, Type[] paramTypes)
    {
        // The key is the return type's full name followed by each parameter's full name, with no
        // separator; for example, string and one int give System.StringSystem.Int32.
        if (paramTypes.Length == 0)
            return returnType.FullName;

        StringBuilder sb = new StringBuilder();
        sb.Append(returnType.FullName);
        foreach (Type t in paramTypes)
            sb.Append(t.FullName);
        return sb.ToString();
    }


}
