/*
 * Creates delegate types at run time in a private, run-only dynamic assembly. GetDelegateType keys
 * them by signature so that each signature is defined only once. CreateDelegateFactory emits a
 * small class that holds a DynamicMethod and a delegate type. Its single method takes a target
 * object and passes both stored values, plus the target, to an instance method of DynamicMethod,
 * returning the resulting Delegate. StringHolder is a plain mutable wrapper around one string.
 */
using System;
using System.Collections;
using System.Reflection.Emit;
using System.Reflection;
using System.Text;

internal class StringHolder {

    private string _value;

    public string Value { get { return _value; } set { _value = value; } }

    public StringHolder(string value) { _value = value; }
}

internal sealed class DelegateTypeBuilder {

    private ModuleBuilder _moduleBuilder;
    private Hashtable _delegateTypes;
    public System.Reflection.Module DynamicModule;

    /// <summary>
    /// A GUID name keeps each builder's assembly and module distinct. The Run access means the
    /// assembly can be executed but not saved. DynamicModule exposes the module that backs the
    /// types defined here.
    /// </summary>
    public DelegateTypeBuilder() {

        _delegateTypes = new Hashtable();

        var name = Guid.NewGuid().ToString();
        var assemblyName = new AssemblyName(name);
        assemblyName.Version = new Version(1, 0, 0, 0);
        var assemblyBuilder = AppDomain.CurrentDomain.DefineDynamicAssembly(assemblyName, AssemblyBuilderAccess.Run);
        _moduleBuilder = assemblyBuilder.DefineDynamicModule(name, false);
        var modules = _moduleBuilder.Assembly.GetModules();
        DynamicModule = modules[0];
    }

    /// <summary>
    /// The name is not part of the cache key, so a later request with the same signature returns
    /// the first type under its first name. For example, int(string) gives the key
    /// "System.Int32System.String".
    /// </summary>
    internal Type GetDelegateType(string name, Type returnType, Type[] parameterTypes) {

        var key = BuildKey(returnType, parameterTypes);
        // A Hashtable yields null for a missing key, which is the cache-miss signal here.
        var delegateType = (Type) _delegateTypes[key];
        if (delegateType != null) return delegateType;

        delegateType = DefineDelegateType(name, returnType, parameterTypes);
        _delegateTypes[key] = delegateType;
        return delegateType;
    }

    internal object CreateDelegateFactory(DynamicMethod method, Type delegateType) {

        var typeName = Guid.NewGuid().ToString();
        // A fresh GUID name means every call defines a new type, even for the same method and
        // delegate type.
        var typeBuilder = _moduleBuilder.DefineType(typeName, TypeAttributes.Public | TypeAttributes.Sealed | TypeAttributes.AutoClass, typeof (object));

        // The two field names come from the first two four-character slices of the GUID string,
        // which fall within its leading run of hex digits.
        var methodField = typeBuilder.DefineField(typeName.Substring(0, 4), typeof (DynamicMethod), FieldAttributes.Private);
        var typeField = typeBuilder.DefineField(typeName.Substring(4, 4), typeof (Type), FieldAttributes.Private);

        var constructor = typeBuilder.DefineConstructor(MethodAttributes.Public | MethodAttributes.HideBySig, CallingConventions.Standard,
            new Type[] {typeof (DynamicMethod), typeof (Type)});
        var objectConstructor = typeof (object).GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null,
            new Type[0], null);
        // The emitted constructor calls object's constructor, then stores argument 1 in the method
        // field and argument 2 in the type field.
        var il = constructor.GetILGenerator();
        il.Emit(OpCodes.Ldarg_0);
        il.Emit(OpCodes.Call, objectConstructor);
        il.Emit(OpCodes.Ldarg_0);
        il.Emit(OpCodes.Ldarg_1);
        il.Emit(OpCodes.Stfld, methodField);
        il.Emit(OpCodes.Ldarg_0);
        il.Emit(OpCodes.Ldarg_2);
        il.Emit(OpCodes.Stfld, typeField);
        il.Emit(OpCodes.Ret);

        // The emitted method takes the target object and loads the stored DynamicMethod, the
        // stored Type and that target. It then makes a virtual call to the DynamicMethod method
        // found by name with a (Type, object) signature.
        il = typeBuilder.DefineMethod(method.Name, MethodAttributes.Public | MethodAttributes.HideBySig, typeof (Delegate), new[] {typeof (object)})
            .GetILGenerator();
        var createMethod = typeof (DynamicMethod).GetMethod(bl5uifnxsqdo.bl5taggoguuf("", 61972),
            BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[] {typeof (Type), typeof (object)}, null);
        il.Emit(OpCodes.Ldarg_0);
        il.Emit(OpCodes.Ldfld, methodField);
        il.Emit(OpCodes.Ldarg_0);
        il.Emit(OpCodes.Ldfld, typeField);
        il.Emit(OpCodes.Ldarg_1);
        il.Emit(OpCodes.Callvirt, createMethod);
        il.Emit(OpCodes.Ret);

        // CreateType finalizes the emitted class before Activator passes the method and delegate
        // type to its two-argument constructor.
        return Activator.CreateInstance(typeBuilder.CreateType(), method, delegateType);
    }

    /// <summary>
    /// It builds a sealed MulticastDelegate subclass. CodeTypeMask has the same bits as Runtime, so
    /// the runtime supplies the bodies of the (object, IntPtr) constructor and of Invoke.
    /// </summary>
    private Type DefineDelegateType(string name, Type returnType, Type[] parameterTypes) {
        var typeBuilder = _moduleBuilder.DefineType(name, TypeAttributes.Public | TypeAttributes.Sealed | TypeAttributes.AutoClass,
            typeof (MulticastDelegate));

        typeBuilder.DefineConstructor(MethodAttributes.Public | MethodAttributes.HideBySig |
            MethodAttributes.RTSpecialName, CallingConventions.Standard, new Type[] {typeof (object), typeof (IntPtr)})
            .SetImplementationFlags(MethodImplAttributes.CodeTypeMask);

        typeBuilder.DefineMethod("Invoke", MethodAttributes.Public | MethodAttributes.Virtual | MethodAttributes.HideBySig | MethodAttributes.NewSlot,
                returnType, parameterTypes)
            .SetImplementationFlags(MethodImplAttributes.CodeTypeMask);

        return typeBuilder.CreateType();
    }

    private static string BuildKey(Type returnType, Type[] parameterTypes) {
        // With no parameters, the key is just the return type's full name.
        if (parameterTypes.Length == 0) return returnType.FullName;

        var key = new StringBuilder();
        key.Append(returnType.FullName);
        for (var i = 0; i < parameterTypes.Length; i++) {
            key.Append(parameterTypes[i].FullName);
        }
        return key.ToString();
    }
}
