/*
 * Holds an actor's serialized name and category. The constructors and Clone copy both strings into
 * a new instance.
 */
#region

using System;
using UnityEngine;

#endregion

namespace PrimeFramework.Actor.Operator
{
    /// <summary>
    /// Actorの共通情報
    /// </summary>
    [Serializable]
    public sealed class CommonInformation : ICloneable, IReadOnlyCommonInformation
    {
        /// <summary>
        /// Actorを一意に制御する為の名前
        /// 所属しているカテゴリをキーにして一意にする
        /// SetActive(false)の状態でfindは出来ないので、const string型を
        /// addressableからInstanceさせて包含させるようにする
        /// </summary>
        [SerializeField]
        private string _name;

        /// <summary>
        /// 全体検索でのカテゴリ名
        /// </summary>
        [SerializeField]
        private string _category = "Default";

        /// <summary>
        /// Name starts null and Category starts as "Default". ActorBase later fills an empty name
        /// with its type name.
        /// </summary>
        public CommonInformation()
        {
        }

        public CommonInformation(string name, string category)
        {
            Name = name;
            Category = category;
        }

        /// <summary>
        /// Copies the fields one by one; a null argument throws NullReferenceException.
        /// </summary>
        public CommonInformation(CommonInformation commonInformation)
        {
            this.Name = commonInformation.Name;
            this.Category = commonInformation.Category;
        }

        /// <summary>
        /// Returns object to satisfy ICloneable, so callers must cast the result back to
        /// CommonInformation.
        /// </summary>
        public object Clone()
        {
            return new CommonInformation(this.Name, this.Category);
        }

        public string Name
        {
            get => _name;
            set => _name = value;
        }

        public string Category
        {
            get => _category;
            set => _category = value;
        }
    }
}
