/*
 * Reflection helpers that build objects outside a live request. Constructor arguments are filled
 * from the static Resolver. A controller can also get a FakeItEasy IEvrotecHelper that reports the
 * default language and the artificial administrator. GetDefaultParameterForMethod produces default
 * argument values for calling a method.
 */
using System;
using System.Linq;
using System.Reflection;

using Castle.Core.Internal;

using FakeItEasy;

using ServiceStack.Text;

using EvroTec.Hurt.Core.Contracts.Managers;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Model48.Dependency;

namespace EvroTec.Hurt.Core.Helper
{


    public static class ReflectionHelper
    {
        /// <summary>
        /// The fake returns AktualnyJezyk and AktualnyKlient values that are read once, here,
        /// because Returns receives values that are already evaluated.
        /// </summary>
        public static object GenerateControllerWithAdminEvrotecHelper(this Type controllerType, IConfigBLL configBll, IClientManager clientManager)
        {
            object fakyController = null;
            var evrotecHelper = A.Fake<IEvrotecHelper>();
            A.CallTo(() => evrotecHelper.AktualnyJezyk).Returns(configBll.JezykiWSystemie[configBll.JezykIDDomyslny]);
            A.CallTo(() => evrotecHelper.AktualnyKlient).Returns(clientManager.SztucznyAdministrator());

            fakyController = controllerType.GenerateClassObjectWithDI();
            // The fake is injected only when the type has a public property named exactly
            // EvrotecHelper.
            var symulatorSdkPi = fakyController.GetType().GetProperty("EvrotecHelper");
            if (symulatorSdkPi is not null)
            {
                symulatorSdkPi.SetValue(fakyController, evrotecHelper);
            }

            return fakyController;
        }

        public static object GenerateClassObjectWithDI(this Type controllerType)
        {
            var constMethods = controllerType.GetConstructors();
            if (constMethods.IsNullOrEmpty())
            {
                return Activator.CreateInstance(controllerType);
            }
            // Takes the public constructor with the most parameters; for example, from (), (IA)
            // and (IA, IB) it picks (IA, IB) and resolves IA, then IB. On a tie, the constructor
            // reflection lists first wins.
            var list = constMethods
                .OrderByDescending(x => x.GetParameters().Length).First().GetParameters()
                .Select(p => p.ParameterType)
                .Select(GetInstanceFromResolver).ToArray();

            return Activator.CreateInstance(controllerType, list);
        }

        public static object[] GetDefaultParameterForMethod(this MethodInfo method)
        {
            // Produces one default per parameter, in declaration order, using ServiceStack's
            // GetDefaultValue. A method without parameters gives an empty array.
            var list = method
                .GetParameters()
                .Select(x => x.ParameterType.GetDefaultValue()).ToArray();

            return list;
        }



        /// <summary>
        /// Resolve is generic, so it is looked up by name, closed over the requested type and
        /// invoked statically with no arguments. Any exception it throws arrives wrapped in
        /// TargetInvocationException.
        /// </summary>
        private static object GetInstanceFromResolver(Type type)
        {
            var method = typeof(Resolver).GetMethod(nameof(Resolver.Resolve));
            if (method == null)
            {
                throw new Exception($"Check method from resolver because system cannot find method name: {nameof(Resolver.Resolve)}");
            }

            return method.MakeGenericMethod(type).Invoke(null, null);
        }
    }
}
