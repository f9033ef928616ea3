/*
 * Searches a forest of items, where a selector yields each item's children, for items that pass a
 * predicate. The fluent methods only store the list, predicate, child selector and mode on the
 * instance; the instance Crawl methods pass them to the static overloads, which wrap the predicate
 * to ignore depth and call CrawlInternal. Crawl returns the first match, or default when nothing
 * matches, while CrawlAll collects every match as an array, null when none. An optional projection
 * maps each matching item before it is returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Meldemex.Core.Collections
{
    public class JaggedCrawler<T>
    {
        public IEnumerable<T> List { get; private set; }
        public SearchMode SearchMode { get; private set; }
        public Func<T, bool> Criteria { get; private set; }
        public Func<T, IEnumerable<T>> ChildrenSelector { get; private set; }

        public JaggedCrawler<T> CrawlOn(IEnumerable<T> list) {
            List = list;
            return this;
        }

        public JaggedCrawler<T> BreadthFirst() {
            SearchMode = SearchMode.BreadthFirst;
            return this;
        }

        public JaggedCrawler<T> DepthFirst() {
            SearchMode = SearchMode.DepthFirst;
            return this;
        }

        public JaggedCrawler<T> SetMode(SearchMode mode) {
            SearchMode = mode;
            return this;
        }

        public JaggedCrawler<T> Where(Func<T, bool> criteria) {
            Criteria = criteria;
            return this;
        }

        public JaggedCrawler<T> Children(Func<T, IEnumerable<T>> selector) {
            ChildrenSelector = selector;
            return this;
        }

        public CrawlResult<T> Crawl() {
            // Criteria must be set before crawling a non-empty list, since the wrapped predicate
            // invokes it on every item.
            return Crawl(List, Criteria, ChildrenSelector, SearchMode);
        }

        public CrawlResult<K> Crawl<K>(Func<T, K> selector) {
            return Crawl(List, Criteria, selector, ChildrenSelector, SearchMode);
        }

        public CrawlResult<T[]> CrawlAll() {
            return CrawlAll(List, Criteria, ChildrenSelector, SearchMode);
        }

        public CrawlResult<K[]> CrawlAll<K>(Func<T, K> selector) {
            return CrawlAll(List, Criteria, selector, ChildrenSelector, SearchMode);
        }

        public static CrawlResult<T> Crawl(
            IEnumerable<T> list,
            Func<T, bool> criteria,
            Func<T, IEnumerable<T>> children = null,
            SearchMode mode = SearchMode.BreadthFirst) {
            // Depth is passed through CrawlInternal, but none of the public overloads use it, so
            // the wrapper drops it.
            Func<T, int, bool> actualCriteria = (o, depth) => criteria(o);
            var result = CrawlInternal(list, 0, actualCriteria, x => x, children, mode);
            // A found result holds a one-element array, so FirstOrDefault yields the match; a miss
            // leaves Result null and gives default(T) with Status NotFound.
            return new CrawlResult<T> {
                Status = result.Status,
                Result = result.Result == null ? default(T) : result.Result.FirstOrDefault()
            };
        }

        public static CrawlResult<K> Crawl<K>(
            IEnumerable<T> list,
            Func<T, bool> criteria,
            Func<T, K> selector,
            Func<T, IEnumerable<T>> children = null,
            SearchMode mode = SearchMode.BreadthFirst) {
            Func<T, int, bool> actualCriteria = (o, depth) => criteria(o);
            var result = CrawlInternal(list, 0, actualCriteria, selector, children, mode);
            return new CrawlResult<K> {
                Status = result.Status,
                Result = result.Result == null ? default(K) : result.Result.FirstOrDefault()
            };
        }

        public static CrawlResult<T[]> CrawlAll(
            IEnumerable<T> list,
            Func<T, bool> criteria,
            Func<T, IEnumerable<T>> children = null,
            SearchMode mode = SearchMode.BreadthFirst) {
            Func<T, int, bool> actualCriteria = (o, depth) => criteria(o);
            return CrawlInternal(list, 0, actualCriteria, x => x, children, mode, true);
        }

        public static CrawlResult<K[]> CrawlAll<K>(
            IEnumerable<T> list,
            Func<T, bool> criteria,
            Func<T, K> selector,
            Func<T, IEnumerable<T>> children = null,
            SearchMode mode = SearchMode.BreadthFirst) {
            Func<T, int, bool> actualCriteria = (o, depth) => criteria(o);
            return CrawlInternal(list, 0, actualCriteria, selector, children, mode, true);
        }

        private static CrawlResult<K[]> CrawlInternal<K>(
            IEnumerable<T> list,
            int depth,
            Func<T, int, bool> criteria,
            Func<T, K> selector,
            Func<T, IEnumerable<T>> children = null,
            SearchMode mode = SearchMode.BreadthFirst,
            bool matchall = false) {
            var result = new CrawlResult<K[]> { Status = CrawlStatus.NotFound };
            // A null list, including a null returned by the child selector, ends that branch with
            // NotFound.
            if (list == null) return result;
            var results = new List<K>();
            // Copies the input once, because breadth-first mode walks the same items twice: once
            // to test them and once to descend.
            var level = new List<T>(list);

            foreach (var item in level) {
                if (criteria(item, depth)) {
                    result.Status = CrawlStatus.Found;
                    results.Add(selector(item));
                    // In first-match mode the search stops at the first hit, so at most one result
                    // comes back; matchall keeps going.
                    if (!matchall) {
                        result.Result = results.ToArray();
                        return result;
                    }
                }

                // Depth-first descends into an item's children right after testing it, before the
                // next sibling. For roots A and B, where A has child C and both B and C match,
                // depth-first returns C while breadth-first returns B.
                if (mode == SearchMode.DepthFirst && children != null) {
                    var childResult = CrawlInternal(children(item), depth + 1, criteria, selector, children, mode, matchall);
                    if (childResult.Status == CrawlStatus.Found) {
                        result.Status = CrawlStatus.Found;
                        results.AddRange(childResult.Result);
                        if (!matchall) {
                            result.Result = results.ToArray();
                            return result;
                        }
                    }
                }
            }

            if (mode == SearchMode.DepthFirst || children == null) {
                result.Result = results.Count == 0 ? null : results.ToArray();
                return result;
            }

            // Breadth-first tests a whole sibling list before descending, then crawls each item's
            // children in turn; each child list is tested fully before its own children, so
            // grandchildren of an earlier item come before children of later ones.
            foreach (var item in level) {
                var childResult = CrawlInternal(children(item), depth + 1, criteria, selector, children, mode, matchall);
                if (childResult.Status == CrawlStatus.Found) {
                    result.Status = CrawlStatus.Found;
                    results.AddRange(childResult.Result);
                    if (!matchall) {
                        result.Result = results.ToArray();
                        return result;
                    }
                }
            }
            // An empty match list becomes null, so callers test Result for null rather than for
            // length zero.
            result.Result = results.Count == 0 ? null : results.ToArray();
            return result;
        }
    }
}
