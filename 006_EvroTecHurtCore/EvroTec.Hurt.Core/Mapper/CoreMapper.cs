/*
 * Builds one AutoMapper instance from ProductCoreProfile and exposes it through static Map
 * methods, so callers never build their own configuration.
 */
using AutoMapper;
using EvroTec.Hurt.Core.Mapper.Profiles;
using System;

namespace EvroTec.Hurt.Core.Mapper
{
    public static class CoreMapper
    {
        /// <summary>
        /// The static initializer runs InitMapper once; if validation throws, every later use of
        /// CoreMapper throws TypeInitializationException.
        /// </summary>
        private static readonly IMapper autoMapper = InitMapper();

        private static IMapper InitMapper()
        {
            var config = new MapperConfiguration(cfg =>
            {
                cfg.AddProfile<ProductCoreProfile>();
            });

            config.AssertConfigurationIsValid();

            return config.CreateMapper();
        }

        public static T Map<T>(Object source, T destination)
        {
            return autoMapper.Map<Object, T>(source, destination);
        }

        public static T Map<T>(Object source)
        {
            return autoMapper.Map<T>(source);
        }
    }
}
