/*
 * Query for a factory that builds a Form from an object, looked up by Name.
 */
using CommandPattern;
using System.Windows.Forms;
using System;

namespace ManagerUI.Common.Query
{
    public class GetFormFactoryQuery : Query<Func<object, Form>>
    {
        public string Name { get; set; }
    }
}
