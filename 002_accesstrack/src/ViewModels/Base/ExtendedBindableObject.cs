/*
 * Turns a lambda naming a property into the Xamarin.Forms change notification for that property's
 * name.
 */
using System;
using System.Linq.Expressions;
using Xamarin.Forms;

namespace access.track.ViewModels.Base
{
    public abstract class ExtendedBindableObject : BindableObject
    {
        /// <summary>
        /// RaisePropertyChanged(() => Name) announces a change of Name.
        /// </summary>
        public void RaisePropertyChanged<T>(Expression<Func<T>> property)
        {
            OnPropertyChanged(GetMemberInfo(property).Name);
        }

        private static System.Reflection.MemberInfo GetMemberInfo(Expression expression)
        {
            var lambda = (LambdaExpression)expression;
            // When T differs from the property's type, such as object for an int property, the
            // body is a conversion whose operand holds the member.
            var body = lambda.Body is UnaryExpression unary ? unary.Operand : lambda.Body;
            return ((MemberExpression)body).Member;
        }
    }
}
