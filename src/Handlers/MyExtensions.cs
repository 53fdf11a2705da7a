/*
 * Flattens a dynamic object into a new ExpandoObject. Each top-level member is copied, and when a
 * member is itself an ExpandoObject, its children are also lifted to the top level. Every key and
 * value is written to the console as it is copied.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;


namespace BootWhats.Handlers
{
    public static class MyExtensions
    {
        public static ExpandoObject ToExpando(this object anonymousObject)
        {
            IDictionary<string, object> anonymousDictionary = new ExpandoObject();
            dynamic anonymous = new ExpandoObject();
            // The argument must enumerate as string/object pairs, as an ExpandoObject does. If the
            // same key appears both nested and at the top level, the dictionary's Add throws.
            anonymous = anonymousObject;
            foreach (KeyValuePair<string, object> item in anonymous)
            {
                dynamic proppriedade = new ExpandoObject();
                proppriedade = item.Value;
                if (proppriedade is ExpandoObject)
                {
                    // Children are added before their parent's key, so {a: {b: 1}} yields b and
                    // then a, and a still holds the nested object.
                    foreach (KeyValuePair<string, object> itemFilho in proppriedade)
                    {
                        System.Console.WriteLine(itemFilho.Key + ": " + itemFilho.Value);
                        anonymousDictionary.Add(itemFilho.Key, itemFilho.Value);
                    }

                }
                anonymousDictionary.Add(item.Key, item.Value);
                System.Console.WriteLine(item.Key + ": " + item.Value);
            }
            return (ExpandoObject)anonymousDictionary;
        }

    }
}
