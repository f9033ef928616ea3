/*
 * Identifies an application feature by name and code, and two features are equal when their
 * combined keys match case-insensitively.
 */
using System;

namespace Meldemex.Core.Licensing.Contracts {
    public class ApplicationFeature {
        public ApplicationFeature(){
        }
        public ApplicationFeature(string featureName, string code) {
            Name = featureName;
            Code = code;
            // The key joins name and code with a pipe, so "Reports" and "A1" give "Reports|A1";
            // only this constructor sets it.
            Key = $"{featureName}|{code}";
        }

        public string Name { get; set; }

        public string Code { get; set; }

        public string Key { get; set; }  

        public override string ToString() {
            return $"[{Name}|{Code}]";
        }

        public override int GetHashCode() {
            return Name.GetHashCode();
        }

        public override bool Equals(object obj){
            ApplicationFeature other = obj as ApplicationFeature;
            // A non-feature argument becomes null through the as-cast and so compares unequal.
            return Equals(other);
        }

        public bool Equals(ApplicationFeature other){
            if (other == null){
                return false;
            }
            return Key.Equals(other.Key,StringComparison.OrdinalIgnoreCase) ? true : false;
        }

    }
}
