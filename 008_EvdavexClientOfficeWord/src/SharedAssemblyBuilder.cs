namespace Evdavex.Client.Office.Word
{
  using System;
  using System.Collections;
  using System.Reflection;
  using System.Reflection.Emit;
  using System.Text;

  /// <summary>
  /// Dynamic Assembly Build
  /// </summary>
  internal sealed class SharedAssemblyBuilder
  {
    /// <summary>
    /// Module builder for the dynamic types
    /// </summary>
    private ModuleBuilder moduleBuilder;

    /// <summary>
    /// Hashtable of synthetic delegate type
    /// </summary>
    private Hashtable types = new Hashtable();

    /// <summary>
    /// Holds the context module file
    /// </summary>
    public Module contextModule;

    /// <summary>
    /// Initializes a new instance of the <see cref="SharedAssemblyBuilder" /> class.
    /// </summary>
    public SharedAssemblyBuilder()
    {
      string assemblyName;

      AssemblyName asmName = new AssemblyName();
      asmName.Version = new Version(1, 0, 0, 0);

      Guid guid = System.Guid.NewGuid();
      assemblyName = guid.ToString();
      asmName.Name = assemblyName;

      AssemblyBuilder asmBuilder = AppDomain.CurrentDomain.DefineDynamicAssembly(asmName, AssemblyBuilderAccess.Run);
      this.moduleBuilder = asmBuilder.DefineDynamicModule(assemblyName, false);

      Module[] modules = this.moduleBuilder.Assembly.GetModules();
      this.contextModule = modules[0];
    }

    /// <summary>
    /// Gets the type of the delegate
    /// </summary>
    /// <param name="typeName">Name of the type.</param>
    /// <param name="delegateReturnType">Type of the delegate return.</param>
    /// <param name="parameterTypes">The parameter types.</param>
    /// <returns>Delegate type</returns>
    internal Type GetDelegateType(string typeName, Type delegateReturnType, Type[] parameterTypes)
    {
      string strKey = GetDelegateTypeKey(delegateReturnType, parameterTypes);
      Type newDelegateType = (Type)this.types[strKey];

      if (newDelegateType == null)
      {
        newDelegateType = MakeNewDelegate(typeName, delegateReturnType, parameterTypes);
        this.types[strKey] = newDelegateType;
      }

      return newDelegateType;
    }

    /// <summary>
    /// Creates the dynamic method.
    /// </summary>
    /// <param name="method">The method.</param>
    /// <param name="delegateReturnType">Type of the delegate return.</param>
    /// <returns>Dynamic method</returns>
    internal object CreateDynamicMethod(DynamicMethod method, Type delegateReturnType)
    {
      #region Create new dynamic method delegate type

      // Create new synthetic class name
      Guid delegateGuid = System.Guid.NewGuid();
      string name = delegateGuid.ToString();

      // Define a public sealed class in the dynamic module
      TypeBuilder tb = this.moduleBuilder.DefineType(name, TypeAttributes.Public | TypeAttributes.Sealed | TypeAttributes.AutoClass, typeof(object));

      FieldInfo methodField;
      FieldInfo delegateTypeField;
      {
        // Define the fields for the method and the delegate type
        methodField = tb.DefineField(name.Substring(0, 4), typeof(System.Reflection.Emit.DynamicMethod), FieldAttributes.Private);
        delegateTypeField = tb.DefineField(name.Substring(4, 4), typeof(Type), FieldAttributes.Private);
      }

      {
        // Emit a constructor
        ConstructorInfo objectCtor = typeof(object).GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[] { }, null);

        ILGenerator ctorGen = tb.DefineConstructor(MethodAttributes.FamANDAssem | MethodAttributes.Family | MethodAttributes.HideBySig, CallingConventions.Standard, new Type[] { typeof(DynamicMethod), typeof(Type) }).GetILGenerator();

        // Call object's constructor
        ctorGen.Emit(OpCodes.Ldarg_0);
        ctorGen.Emit(OpCodes.Call, objectCtor);

        ctorGen.Emit(OpCodes.Ldarg_0);
        ctorGen.Emit(OpCodes.Ldarg_1);
        ctorGen.Emit(OpCodes.Stfld, methodField);

        // Store the delegate type
        ctorGen.Emit(OpCodes.Ldarg_0);
        ctorGen.Emit(OpCodes.Ldarg_2);
        ctorGen.Emit(OpCodes.Stfld, delegateTypeField);

        ctorGen.Emit(OpCodes.Ret);
      }
      #endregion

      {
        // Emit Invoke method
        ILGenerator invokeGen = tb.DefineMethod(method.Name, MethodAttributes.FamANDAssem | MethodAttributes.Family | MethodAttributes.HideBySig, typeof(Delegate), new Type[] { typeof(object) }).GetILGenerator();
        invokeGen.Emit(OpCodes.Ldarg_0);
        invokeGen.Emit(OpCodes.Ldfld, methodField);

        MethodInfo mi = typeof(DynamicMethod).GetMethod("CreateDelegate", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[] { typeof(Type), typeof(object) }, null);

        // Load the delegate type
        invokeGen.Emit(OpCodes.Ldarg_0);
        invokeGen.Emit(OpCodes.Ldfld, delegateTypeField);

        // Load the target object parameter
        invokeGen.Emit(OpCodes.Ldarg_1);

        // CreateDelegate
        invokeGen.Emit(OpCodes.Callvirt, mi);

        // Return the delegate
        invokeGen.Emit(OpCodes.Ret);
      }

      // Create an instance of the Type, and return one
      return Activator.CreateInstance(tb.CreateType(), new object[] { method, delegateReturnType });
    }

    /// <summary>
    /// Makes the new delegate.
    /// </summary>
    /// <param name="typeName">Name of the type.</param>
    /// <param name="delegateReturnType">Type of the delegate return.</param>
    /// <param name="parameterTypes">The parameter types.</param>
    /// <returns>The delegate type</returns>
    private Type MakeNewDelegate(string typeName, Type delegateReturnType, Type[] parameterTypes)
    {
      // Define a public delegate, in runtime , it's extend the MuticastDelegate
      TypeBuilder tb = this.moduleBuilder.DefineType(typeName, TypeAttributes.Public | TypeAttributes.Sealed | TypeAttributes.AutoClass, typeof(MulticastDelegate));

      {
        // Define method Invoke
        MethodBuilder invoker = tb.DefineMethod("Invoke", MethodAttributes.FamANDAssem | MethodAttributes.Family | MethodAttributes.Virtual | MethodAttributes.HideBySig | MethodAttributes.VtableLayoutMask, delegateReturnType, parameterTypes);
        invoker.SetImplementationFlags(MethodImplAttributes.CodeTypeMask);
      }

      {
        // Define constructor
        ConstructorBuilder builder = tb.DefineConstructor(MethodAttributes.FamANDAssem | MethodAttributes.Family | MethodAttributes.HideBySig | MethodAttributes.RTSpecialName, CallingConventions.Standard, new Type[] { typeof(object), typeof(IntPtr) });
        builder.SetImplementationFlags(MethodImplAttributes.CodeTypeMask);
      }

      return tb.CreateType();
    }

    /// <summary>
    /// Gets the delegate type key.
    /// </summary>
    /// <param name="delegateReturnType">Type of the delegate return.</param>
    /// <param name="parameterTypes">The parameter types.</param>
    /// <returns>Delegate type signature</returns>
    private static string GetDelegateTypeKey(Type delegateReturnType, Type[] parameterTypes)
    {
      if (parameterTypes.Length == 0)
      {
        return delegateReturnType.FullName;
      }

      StringBuilder strKey = new StringBuilder();
      strKey.Append(delegateReturnType.FullName);

      for (int i = 0; i < parameterTypes.Length; i++)
      {
        strKey.Append(parameterTypes[i].FullName);
      }

      return strKey.ToString();
    }
  }
}
