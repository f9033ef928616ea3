/*
 * Builds an in-memory catalog of 26 scheduling type definitions from literals in the code and
 * hands them out as an array. The catalog is created lazily, at most once per instance. Both
 * public entry points funnel into one private loader. That loader uses a check, lock, check-again
 * sequence so concurrent first callers build it only once. Nothing is read from storage, so
 * changing a scheduling type means editing the literals below. A dictionary keyed by each item's
 * id is built first, and the array handed to callers is then taken from that dictionary's values.
 */
using System.Collections.Generic;
using System.Linq;
using Meldemex.Core.Container.Scanning;
 namespace Ixrorio.Metadata.MetaScheduling.Installed { [ExcludeFromScan]
public class InstalledMetaSchedulingTypeItemDataLoader : IInstalledMetaSchedulingTypeItemDataLoader { private readonly object syncRoot = new object(); 
/// <summary>
/// Maps each entry's id string to its item. Every key is the same text as that item's
/// SchedulingTypeId, so the key and the id must be kept in step when an entry is edited. It is
/// filled only inside the lock in InitializeInner, together with items.
/// </summary>
private Dictionary<string, MetaSchedulingTypeItem> lookup; 
/// <summary>
/// A null value means the catalog has not been built yet. Every early return in this class checks
/// this field, not lookup. It is assigned as the last step of loading, so a non-null value means
/// the dictionary was fully built first. Once set, it is never replaced or cleared, so later calls
/// keep getting the same array instance.
/// </summary>
private MetaSchedulingTypeItem[] items;
/// <summary>
/// Lets a caller build the catalog ahead of time. After the first successful load it only does the
/// null check and returns. Calling it is optional, because GetMetaSchedulingTypeItems runs the same
/// loader itself when nothing has been loaded yet. Calling it repeatedly is harmless.
/// </summary>
public void Initialize() { if (items!=
 null) return; InitializeInner(); } 
/// <summary>
/// Returns the field itself, not a copy, so every caller shares one array. A change made to an
/// element or slot by one caller is visible to all later callers. On the first call it loads the
/// catalog before returning. If loading throws, the exception reaches the caller and items stays
/// null.
/// </summary>
public MetaSchedulingTypeItem[] GetMetaSchedulingTypeItems() { if (items!=
 null) return items; InitializeInner(); return items; }
/// <summary>
/// Does the one-time construction. The outer null check avoids taking the lock on calls that arrive
/// after loading is done. The check inside the lock stops a second thread, which waited while the
/// first one loaded, from building the data again. For example, if two threads both see null, one
/// enters the lock and builds; the other then finds items set and returns.
/// </summary>
private void InitializeInner() {  
// The collection initializer calls Add for each pair, so a repeated id would throw
// ArgumentException during the first load. The lock is still released when that happens, items
// stays null, and every later call retries and throws again. Ten entries carry
// AutoSelectExpression as verbatim JSON text, made of Groups of Criteria naming a
// ParentName/PropertyName pair plus numeric operators. This class never parses that text, so
// malformed JSON would not show up here. The other entries leave AutoSelectExpression unset. All
// 26 share PercentNeededToCompleteSurvey 0.8m and a season of months 1 to 12.
if (items!=
 null) return; lock (syncRoot) { if (items!=
 null) return; lookup=
 new System.Collections.Generic.Dictionary<string, MetaSchedulingTypeItem>() {{
"54713617-F397-411F-BE4E-C5E3D7DBFC01", new MetaSchedulingTypeItem(){
SchedulingTypeId="54713617-F397-411F-BE4E-C5E3D7DBFC01", SchedulingTypeName="Atmospheric", BaseFacilityCode="AT", SelectedMethod=1, SchedulingPriority=1, DueDateCalculationMethod=1, OnlyHighestPriorityDueIsScheduled=false, PercentNeededToCompleteSurvey=0.8m, SurveySeasonStartMonth=1, SurveySeasonEndMonth=12, TimeBetweenSurveysId="A332F9DB-2083-44AD-96CC-145CBA1FD534", LevelWorkload=false}},{"2DC04FA4-C468-4CB9-BFD4-5F3AB9B896AD", new MetaSchedulingTypeItem(){
SchedulingTypeId="2DC04FA4-C468-4CB9-BFD4-5F3AB9B896AD", SchedulingTypeName="Annual Bond", BaseFacilityCode="BD", SelectedMethod=1, DueDateCalculationMethod=1, SchedulingPriority=1, OnlyHighestPriorityDueIsScheduled=true, PercentNeededToCompleteSurvey=0.8m, SurveySeasonStartMonth=1, SurveySeasonEndMonth=12, TimeBetweenSurveysId="7DAB223A-F48B-4AFA-A40A-9BA613E7107F", LevelWorkload=false}},{"304D082D-94BC-407B-9BF4-9F9530ABDAEB", new MetaSchedulingTypeItem(){
SchedulingTypeId="304D082D-94BC-407B-9BF4-9F9530ABDAEB", SchedulingTypeName="Periodic Bond - Critical", BaseFacilityCode="BD", SelectedMethod=2, DueDateCalculationMethod=1, SchedulingPriority=2, OnlyHighestPriorityDueIsScheduled=true, PercentNeededToCompleteSurvey=0.8m, SurveySeasonStartMonth=1, SurveySeasonEndMonth=12, TimeBetweenSurveysId="CDE1908F-9B62-444B-86F9-AE74F48B5156", AutoSelectExpression=@"
			        {
			           ""Groups"":[
			              {
			                 ""Criteria"":[
			                    {
			                       ""AlwaysOn"":false,
			                       ""ArgumentValue1"":null,
			                       ""ArgumentValue2"":null,
			                       ""FilterCaption"":null,
			                       ""FilterOperator"":11,
			                       ""FilterProperty"":{
			                          ""ParentName"":""ForeignBondInformation"",
			                          ""PropertyName"":""CriticalBond""
			                       },
			                       ""IsAdHocFilter"":true,
			                       ""IsSelected"":true,
			                       ""IsStaticValueForArgumentValue1"":false,
			                       ""IsStaticValueForArgumentValue2"":false
			                    }
			                 ],
			                 ""GroupOperator"":0,
			                 ""Header"":null
			              }
			           ]
			        }
			      ", LevelWorkload=false}},{"B6BF4962-5C1F-47FD-AF3E-21AEAF1C4521", new MetaSchedulingTypeItem(){
SchedulingTypeId="B6BF4962-5C1F-47FD-AF3E-21AEAF1C4521", SchedulingTypeName="Periodic Bond - Non-Critical", BaseFacilityCode="BD", SelectedMethod=2, DueDateCalculationMethod=1, SchedulingPriority=3, OnlyHighestPriorityDueIsScheduled=true, PercentNeededToCompleteSurvey=0.8m, SurveySeasonStartMonth=1, SurveySeasonEndMonth=12, TimeBetweenSurveysId="7DAB223A-F48B-4AFA-A40A-9BA613E7107F", AutoSelectExpression=@"
			        {
			           ""Groups"":[
			              {
			                 ""Criteria"":[
			                    {
			                       ""AlwaysOn"":false,
			                       ""ArgumentValue1"":null,
			                       ""ArgumentValue2"":null,
			                       ""FilterCaption"":null,
			                       ""FilterOperator"":12,
			                       ""FilterProperty"":{
			                          ""ParentName"":""ForeignBondInformation"",
			                          ""PropertyName"":""CriticalBond""
			                       },
			                       ""IsAdHocFilter"":true,
			                       ""IsSelected"":true,
			                       ""IsStaticValueForArgumentValue1"":false,
			                       ""IsStaticValueForArgumentValue2"":false
			                    }
			                 ],
			                 ""GroupOperator"":0,
			                 ""Header"":null
			              }
			           ]
			        }      
			      ", LevelWorkload=false}},{"DACFCD25-D859-4764-BAAE-478EAA982C96", new MetaSchedulingTypeItem(){
SchedulingTypeId="DACFCD25-D859-4764-BAAE-478EAA982C96", SchedulingTypeName="Coupon", BaseFacilityCode="CP", SelectedMethod=1, DueDateCalculationMethod=1, SchedulingPriority=1, OnlyHighestPriorityDueIsScheduled=false, PercentNeededToCompleteSurvey=0.8m, SurveySeasonStartMonth=1, SurveySeasonEndMonth=12, TimeBetweenSurveysId="7DAB223A-F48B-4AFA-A40A-9BA613E7107F", LevelWorkload=false}},{"53B84EF0-A799-4319-8F9E-07D574E6FDB4", new MetaSchedulingTypeItem(){
SchedulingTypeId="53B84EF0-A799-4319-8F9E-07D574E6FDB4", SchedulingTypeName="Galvanic Anode", BaseFacilityCode="GN", SelectedMethod=1, DueDateCalculationMethod=1, SchedulingPriority=1, OnlyHighestPriorityDueIsScheduled=false, PercentNeededToCompleteSurvey=0.8m, SurveySeasonStartMonth=1, SurveySeasonEndMonth=12, TimeBetweenSurveysId="7DAB223A-F48B-4AFA-A40A-9BA613E7107F", LevelWorkload=false}},{"C40282F8-AB02-42E8-BD48-DCEDBB336C59", new MetaSchedulingTypeItem(){
SchedulingTypeId="C40282F8-AB02-42E8-BD48-DCEDBB336C59", SchedulingTypeName="Inhibitor Injector", BaseFacilityCode="IH", SelectedMethod=1, DueDateCalculationMethod=1, SchedulingPriority=1, OnlyHighestPriorityDueIsScheduled=false, PercentNeededToCompleteSurvey=0.8m, SurveySeasonStartMonth=1, SurveySeasonEndMonth=12, TimeBetweenSurveysId="7DAB223A-F48B-4AFA-A40A-9BA613E7107F", LevelWorkload=false}},{"9BBC1534-FBD1-46DF-BA00-2D0C32EF56F0", new MetaSchedulingTypeItem(){
SchedulingTypeId="9BBC1534-FBD1-46DF-BA00-2D0C32EF56F0", SchedulingTypeName="Leak Survey", BaseFacilityCode="LS", SelectedMethod=1, DueDateCalculationMethod=1, SchedulingPriority=1, OnlyHighestPriorityDueIsScheduled=false, PercentNeededToCompleteSurvey=0.8m, SurveySeasonStartMonth=1, SurveySeasonEndMonth=12, TimeBetweenSurveysId="7DAB223A-F48B-4AFA-A40A-9BA613E7107F", LevelWorkload=false}},{"C232797F-9246-4ADE-94CC-135B63799309", new MetaSchedulingTypeItem(){
SchedulingTypeId="C232797F-9246-4ADE-94CC-135B63799309", SchedulingTypeName="Probe Site", BaseFacilityCode="PB", SelectedMethod=1, DueDateCalculationMethod=1, SchedulingPriority=1, OnlyHighestPriorityDueIsScheduled=false, PercentNeededToCompleteSurvey=0.8m, SurveySeasonStartMonth=1, SurveySeasonEndMonth=12, TimeBetweenSurveysId="7DAB223A-F48B-4AFA-A40A-9BA613E7107F", LevelWorkload=false}},{"00DC9DB8-7E27-406E-B639-9E61B1B038B4", new MetaSchedulingTypeItem(){
SchedulingTypeId="00DC9DB8-7E27-406E-B639-9E61B1B038B4", SchedulingTypeName="Patrol/Leak Survey - Class 1", BaseFacilityCode="PL", SelectedMethod=2, DueDateCalculationMethod=1, SchedulingPriority=1, OnlyHighestPriorityDueIsScheduled=false, PercentNeededToCompleteSurvey=0.8m, SurveySeasonStartMonth=1, SurveySeasonEndMonth=12, TimeBetweenSurveysId="7DAB223A-F48B-4AFA-A40A-9BA613E7107F", AutoSelectExpression=@"
			        {
			           ""Groups"":[
			              {
			                 ""Criteria"":[
			                    {
			                       ""AlwaysOn"":false,
			                       ""ArgumentValue1"":{
			                          ""KeyValue"":""1"",
			                          ""LiteralValue"":""1 - One"",
			                          ""Property"":null
			                       },
			                       ""ArgumentValue2"":null,
			                       ""FilterCaption"":null,
			                       ""FilterOperator"":3,
			                       ""FilterProperty"":{
			                          ""ParentName"":""FacilityInformation"",
			                          ""PropertyName"":""FacilityPopulationClassification""
			                       },
			                       ""IsAdHocFilter"":true,
			                       ""IsSelected"":true,
			                       ""IsStaticValueForArgumentValue1"":true,
			                       ""IsStaticValueForArgumentValue2"":false
			                    }
			                 ],
			                 ""GroupOperator"":0,
			                 ""Header"":null
			              },
			              {
			                 ""Criteria"":[
			                    {
			                       ""AlwaysOn"":false,
			                       ""ArgumentValue1"":null,
			                       ""ArgumentValue2"":null,
			                       ""FilterCaption"":null,
			                       ""FilterOperator"":2,
			                       ""FilterProperty"":{
			                          ""ParentName"":""Facility"",
			                          ""PropertyName"":""NumberOfCrossings""                          
			                       },
			                       ""IsAdHocFilter"":true,
			                       ""IsSelected"":true,
			                       ""IsStaticValueForArgumentValue1"":false,
			                       ""IsStaticValueForArgumentValue2"":false
			                    },
			                    {
			                       ""AlwaysOn"":false,
			                       ""ArgumentValue1"":{
			                          ""KeyValue"":null,
			                          ""LiteralValue"":""0"",
			                          ""Property"":null
			                       },
			                       ""ArgumentValue2"":null,
			                       ""FilterCaption"":null,
			                       ""FilterOperator"":3,
			                       ""FilterProperty"":{
			                          ""ParentName"":""Facility"",
			                          ""PropertyName"":""NumberOfCrossings""                          
			                       },
			                       ""IsAdHocFilter"":true,
			                       ""IsSelected"":true,
			                       ""IsStaticValueForArgumentValue1"":true,
			                       ""IsStaticValueForArgumentValue2"":false
			                    }
			                 ],
			                 ""GroupOperator"":1,
			                 ""Header"":null
			              }
			           ]
			        }      
			      ", LevelWorkload=false}},{"F7D151D4-1D31-4351-81A9-DD460E013C65", new MetaSchedulingTypeItem(){
SchedulingTypeId="F7D151D4-1D31-4351-81A9-DD460E013C65", SchedulingTypeName="Patrol/Leak Survey - Class 1 - Crossing", BaseFacilityCode="PL", SelectedMethod=2, DueDateCalculationMethod=1, SchedulingPriority=2, OnlyHighestPriorityDueIsScheduled=false, PercentNeededToCompleteSurvey=0.8m, SurveySeasonStartMonth=1, SurveySeasonEndMonth=12, TimeBetweenSurveysId="25D69D07-FDC3-41DC-8065-A44AC58DB9AF", AutoSelectExpression=@"
			        {
			          ""Groups"":[
			            {
			                ""Criteria"":[
			                  {
			                      ""AlwaysOn"":false,
			                      ""ArgumentValue1"":{
			                        ""KeyValue"":null,
			                        ""LiteralValue"":""1"",
			                        ""Property"":null
			                      },
			                      ""ArgumentValue2"":null,
			                      ""FilterCaption"":null,
			                      ""FilterOperator"":6,
			                      ""FilterProperty"":{
			                        ""ParentName"":""Facility"",
			                        ""PropertyName"":""NumberOfCrossings""                        
			                      },
			                      ""IsAdHocFilter"":true,
			                      ""IsSelected"":true,
			                      ""IsStaticValueForArgumentValue1"":true,
			                      ""IsStaticValueForArgumentValue2"":false
			                  },
			                  {
			                      ""AlwaysOn"":false,
			                      ""ArgumentValue1"":{
			                        ""KeyValue"":""1"",
			                        ""LiteralValue"":""1 - One"",
			                        ""Property"":null
			                      },
			                      ""ArgumentValue2"":null,
			                      ""FilterCaption"":null,
			                      ""FilterOperator"":3,
			                      ""FilterProperty"":{
			                        ""ParentName"":""FacilityInformation"",
			                        ""PropertyName"":""FacilityPopulationClassification""                        
			                      },
			                      ""IsAdHocFilter"":true,
			                      ""IsSelected"":true,
			                      ""IsStaticValueForArgumentValue1"":true,
			                      ""IsStaticValueForArgumentValue2"":false
			                  }
			                ],
			                ""GroupOperator"":0,
			                ""Header"":null
			            }
			          ]
			        }
			      ", LevelWorkload=false}},{"EED44356-DEC3-4E64-AA9D-B7D9FACBC353", new MetaSchedulingTypeItem(){
SchedulingTypeId="EED44356-DEC3-4E64-AA9D-B7D9FACBC353", SchedulingTypeName="Patrol/Leak Survey - Class 2", BaseFacilityCode="PL", SelectedMethod=2, DueDateCalculationMethod=1, SchedulingPriority=3, OnlyHighestPriorityDueIsScheduled=false, PercentNeededToCompleteSurvey=0.8m, SurveySeasonStartMonth=1, SurveySeasonEndMonth=12, TimeBetweenSurveysId="7DAB223A-F48B-4AFA-A40A-9BA613E7107F", AutoSelectExpression=@"
			        {
			           ""Groups"":[
			              {
			                 ""Criteria"":[
			                    {
			                       ""AlwaysOn"":false,
			                       ""ArgumentValue1"":{
			                          ""KeyValue"":""2"",
			                          ""LiteralValue"":""2 - Two"",
			                          ""Property"":null
			                       },
			                       ""ArgumentValue2"":null,
			                       ""FilterCaption"":null,
			                       ""FilterOperator"":3,
			                       ""FilterProperty"":{
			                          ""ParentName"":""FacilityInformation"",
			                          ""PropertyName"":""FacilityPopulationClassification""                          
			                       },
			                       ""IsAdHocFilter"":true,
			                       ""IsSelected"":true,
			                       ""IsStaticValueForArgumentValue1"":true,
			                       ""IsStaticValueForArgumentValue2"":false
			                    }
			                 ],
			                 ""GroupOperator"":0,
			                 ""Header"":null
			              },
			              {
			                 ""Criteria"":[
			                    {
			                       ""AlwaysOn"":false,
			                       ""ArgumentValue1"":null,
			                       ""ArgumentValue2"":null,
			                       ""FilterCaption"":null,
			                       ""FilterOperator"":2,
			                       ""FilterProperty"":{
			                          ""ParentName"":""Facility"",
			                          ""PropertyName"":""NumberOfCrossings""                          
			                       },
			                       ""IsAdHocFilter"":true,
			                       ""IsSelected"":true,
			                       ""IsStaticValueForArgumentValue1"":false,
			                       ""IsStaticValueForArgumentValue2"":false
			                    },
			                    {
			                       ""AlwaysOn"":false,
			                       ""ArgumentValue1"":{
			                          ""KeyValue"":null,
			                          ""LiteralValue"":""0"",
			                          ""Property"":null
			                       },
			                       ""ArgumentValue2"":null,
			                       ""FilterCaption"":null,
			                       ""FilterOperator"":3,
			                       ""FilterProperty"":{
			                          ""ParentName"":""Facility"",
			                          ""PropertyName"":""NumberOfCrossings""                          
			                       },
			                       ""IsAdHocFilter"":true,
			                       ""IsSelected"":true,
			                       ""IsStaticValueForArgumentValue1"":true,
			                       ""IsStaticValueForArgumentValue2"":false
			                    }
			                 ],
			                 ""GroupOperator"":1,
			                 ""Header"":null
			              }
			           ]
			        }      
			      ", LevelWorkload=false}},{"8C5923CF-EF60-4646-B9F2-14BC3DC4E40C", new MetaSchedulingTypeItem(){
SchedulingTypeId="8C5923CF-EF60-4646-B9F2-14BC3DC4E40C", SchedulingTypeName="Patrol/Leak Survey - Class 2 - Crossing", BaseFacilityCode="PL", SelectedMethod=2, DueDateCalculationMethod=1, SchedulingPriority=4, OnlyHighestPriorityDueIsScheduled=false, PercentNeededToCompleteSurvey=0.8m, SurveySeasonStartMonth=1, SurveySeasonEndMonth=12, TimeBetweenSurveysId="25D69D07-FDC3-41DC-8065-A44AC58DB9AF", AutoSelectExpression=@"
			        {
			           ""Groups"":[
			              {
			                 ""Criteria"":[
			                    {
			                       ""AlwaysOn"":false,
			                       ""ArgumentValue1"":{
			                          ""KeyValue"":null,
			                          ""LiteralValue"":""1"",
			                          ""Property"":null
			                       },
			                       ""ArgumentValue2"":null,
			                       ""FilterCaption"":null,
			                       ""FilterOperator"":6,
			                       ""FilterProperty"":{
			                          ""ParentName"":""Facility"",
			                          ""PropertyName"":""NumberOfCrossings""                          
			                       },
			                       ""IsAdHocFilter"":true,
			                       ""IsSelected"":true,
			                       ""IsStaticValueForArgumentValue1"":true,
			                       ""IsStaticValueForArgumentValue2"":false
			                    },
			                    {
			                       ""AlwaysOn"":false,
			                       ""ArgumentValue1"":{
			                          ""KeyValue"":""2"",
			                          ""LiteralValue"":""2 - Two"",
			                          ""Property"":null
			                       },
			                       ""ArgumentValue2"":null,
			                       ""FilterCaption"":null,
			                       ""FilterOperator"":3,
			                       ""FilterProperty"":{
			                          ""ParentName"":""FacilityInformation"",
			                          ""PropertyName"":""FacilityPopulationClassification""                          
			                       },
			                       ""IsAdHocFilter"":true,
			                       ""IsSelected"":true,
			                       ""IsStaticValueForArgumentValue1"":true,
			                       ""IsStaticValueForArgumentValue2"":false
			                    }
			                 ],
			                 ""GroupOperator"":0,
			                 ""Header"":null
			              }
			           ]
			        }      
			      ", LevelWorkload=false}},{"1ABFBCA0-514C-4559-B6C1-B5598167537F", new MetaSchedulingTypeItem(){
SchedulingTypeId="1ABFBCA0-514C-4559-B6C1-B5598167537F", SchedulingTypeName="Patrol/Leak Survey - Class 3", BaseFacilityCode="PL", SelectedMethod=2, DueDateCalculationMethod=1, SchedulingPriority=5, OnlyHighestPriorityDueIsScheduled=false, PercentNeededToCompleteSurvey=0.8m, SurveySeasonStartMonth=1, SurveySeasonEndMonth=12, TimeBetweenSurveysId="25D69D07-FDC3-41DC-8065-A44AC58DB9AF", AutoSelectExpression=@"
			        {
			           ""Groups"":[
			              {
			                 ""Criteria"":[
			                    {
			                       ""AlwaysOn"":false,
			                       ""ArgumentValue1"":{
			                          ""KeyValue"":""3"",
			                          ""LiteralValue"":""3 - Three"",
			                          ""Property"":null
			                       },
			                       ""ArgumentValue2"":null,
			                       ""FilterCaption"":null,
			                       ""FilterOperator"":3,
			                       ""FilterProperty"":{
			                          ""ParentName"":""FacilityInformation"",
			                          ""PropertyName"":""FacilityPopulationClassification""                          
			                       },
			                       ""IsAdHocFilter"":true,
			                       ""IsSelected"":true,
			                       ""IsStaticValueForArgumentValue1"":true,
			                       ""IsStaticValueForArgumentValue2"":false
			                    }
			                 ],
			                 ""GroupOperator"":0,
			                 ""Header"":null
			              },
			              {
			                 ""Criteria"":[
			                    {
			                       ""AlwaysOn"":false,
			                       ""ArgumentValue1"":null,
			                       ""ArgumentValue2"":null,
			                       ""FilterCaption"":null,
			                       ""FilterOperator"":2,
			                       ""FilterProperty"":{
			                          ""ParentName"":""Facility"",
			                          ""PropertyName"":""NumberOfCrossings""                          
			                       },
			                       ""IsAdHocFilter"":true,
			                       ""IsSelected"":true,
			                       ""IsStaticValueForArgumentValue1"":false,
			                       ""IsStaticValueForArgumentValue2"":false
			                    },
			                    {
			                       ""AlwaysOn"":false,
			                       ""ArgumentValue1"":{
			                          ""KeyValue"":null,
			                          ""LiteralValue"":""0"",
			                          ""Property"":null
			                       },
			                       ""ArgumentValue2"":null,
			                       ""FilterCaption"":null,
			                       ""FilterOperator"":3,
			                       ""FilterProperty"":{
			                          ""ParentName"":""Facility"",
			                          ""PropertyName"":""NumberOfCrossings""                          
			                       },
			                       ""IsAdHocFilter"":true,
			                       ""IsSelected"":true,
			                       ""IsStaticValueForArgumentValue1"":true,
			                       ""IsStaticValueForArgumentValue2"":false
			                    }
			                 ],
			                 ""GroupOperator"":1,
			                 ""Header"":null
			              }
			           ]
			        }      
			      ", LevelWorkload=false}},{"A7DD6A76-4303-4594-9C98-8C60153079CF", new MetaSchedulingTypeItem(){
SchedulingTypeId="A7DD6A76-4303-4594-9C98-8C60153079CF", SchedulingTypeName="Patrol/Leak Survey - Class 3 - Crossing", BaseFacilityCode="PL", SelectedMethod=2, DueDateCalculationMethod=1, SchedulingPriority=6, OnlyHighestPriorityDueIsScheduled=false, PercentNeededToCompleteSurvey=0.8m, SurveySeasonStartMonth=1, SurveySeasonEndMonth=12, TimeBetweenSurveysId="09BC7974-2A8B-4366-B23D-9EDD000F3BC5", AutoSelectExpression=@"
			        {
			           ""Groups"":[
			              {
			                 ""Criteria"":[
			                    {
			                       ""AlwaysOn"":false,
			                       ""ArgumentValue1"":{
			                          ""KeyValue"":null,
			                          ""LiteralValue"":""1"",
			                          ""Property"":null
			                       },
			                       ""ArgumentValue2"":null,
			                       ""FilterCaption"":null,
			                       ""FilterOperator"":6,
			                       ""FilterProperty"":{
			                          ""ParentName"":""Facility"",
			                          ""PropertyName"":""NumberOfCrossings""                          
			                       },
			                       ""IsAdHocFilter"":true,
			                       ""IsSelected"":true,
			                       ""IsStaticValueForArgumentValue1"":true,
			                       ""IsStaticValueForArgumentValue2"":false
			                    },
			                    {
			                       ""AlwaysOn"":false,
			                       ""ArgumentValue1"":{
			                          ""KeyValue"":""3"",
			                          ""LiteralValue"":""3 - Three"",
			                          ""Property"":null
			                       },
			                       ""ArgumentValue2"":null,
			                       ""FilterCaption"":null,
			                       ""FilterOperator"":3,
			                       ""FilterProperty"":{
			                          ""ParentName"":""FacilityInformation"",
			                          ""PropertyName"":""FacilityPopulationClassification""                          
			                       },
			                       ""IsAdHocFilter"":true,
			                       ""IsSelected"":true,
			                       ""IsStaticValueForArgumentValue1"":true,
			                       ""IsStaticValueForArgumentValue2"":false
			                    }
			                 ],
			                 ""GroupOperator"":0,
			                 ""Header"":null
			              }
			           ]
			        }
			      ", LevelWorkload=false}},{"58E81F26-A50F-4EB9-ACDC-5A9FC4F9C4B7", new MetaSchedulingTypeItem(){
SchedulingTypeId="58E81F26-A50F-4EB9-ACDC-5A9FC4F9C4B7", SchedulingTypeName="Patrol/Leak Survey - Class 4", BaseFacilityCode="PL", SelectedMethod=2, DueDateCalculationMethod=1, SchedulingPriority=7, OnlyHighestPriorityDueIsScheduled=false, PercentNeededToCompleteSurvey=0.8m, SurveySeasonStartMonth=1, SurveySeasonEndMonth=12, TimeBetweenSurveysId="09BC7974-2A8B-4366-B23D-9EDD000F3BC5", AutoSelectExpression=@"
			        {
			           ""Groups"":[
			              {
			                 ""Criteria"":[
			                    {
			                       ""AlwaysOn"":false,
			                       ""ArgumentValue1"":{
			                          ""KeyValue"":""4"",
			                          ""LiteralValue"":""4 - Four"",
			                          ""Property"":null
			                       },
			                       ""ArgumentValue2"":null,
			                       ""FilterCaption"":null,
			                       ""FilterOperator"":3,
			                       ""FilterProperty"":{
			                          ""ParentName"":""FacilityInformation"",
			                          ""PropertyName"":""FacilityPopulationClassification""                          
			                       },
			                       ""IsAdHocFilter"":true,
			                       ""IsSelected"":true,
			                       ""IsStaticValueForArgumentValue1"":true,
			                       ""IsStaticValueForArgumentValue2"":false
			                    }
			                 ],
			                 ""GroupOperator"":0,
			                 ""Header"":null
			              },
			              {
			                 ""Criteria"":[
			                    {
			                       ""AlwaysOn"":false,
			                       ""ArgumentValue1"":null,
			                       ""ArgumentValue2"":null,
			                       ""FilterCaption"":null,
			                       ""FilterOperator"":2,
			                       ""FilterProperty"":{
			                          ""ParentName"":""Facility"",
			                          ""PropertyName"":""NumberOfCrossings""
			                       },
			                       ""IsAdHocFilter"":true,
			                       ""IsSelected"":true,
			                       ""IsStaticValueForArgumentValue1"":false,
			                       ""IsStaticValueForArgumentValue2"":false
			                    },
			                    {
			                       ""AlwaysOn"":false,
			                       ""ArgumentValue1"":{
			                          ""KeyValue"":null,
			                          ""LiteralValue"":""0"",
			                          ""Property"":null
			                       },
			                       ""ArgumentValue2"":null,
			                       ""FilterCaption"":null,
			                       ""FilterOperator"":3,
			                       ""FilterProperty"":{
			                          ""ParentName"":""Facility"",
			                          ""PropertyName"":""NumberOfCrossings""
			                       },
			                       ""IsAdHocFilter"":true,
			                       ""IsSelected"":true,
			                       ""IsStaticValueForArgumentValue1"":true,
			                       ""IsStaticValueForArgumentValue2"":false
			                    }
			                 ],
			                 ""GroupOperator"":1,
			                 ""Header"":null
			              }
			           ]
			        }
			      ", LevelWorkload=false}},{"279E0ABB-38D1-41A0-988E-A258AA0FB82D", new MetaSchedulingTypeItem(){
SchedulingTypeId="279E0ABB-38D1-41A0-988E-A258AA0FB82D", SchedulingTypeName="Patrol/Leak Survey - Class 4 - Crossing", BaseFacilityCode="PL", SelectedMethod=2, DueDateCalculationMethod=1, SchedulingPriority=8, OnlyHighestPriorityDueIsScheduled=false, PercentNeededToCompleteSurvey=0.8m, SurveySeasonStartMonth=1, SurveySeasonEndMonth=12, TimeBetweenSurveysId="09BC7974-2A8B-4366-B23D-9EDD000F3BC5", AutoSelectExpression=@"
			        {
			           ""Groups"":[
			              {
			                 ""Criteria"":[
			                    {
			                       ""AlwaysOn"":false,
			                       ""ArgumentValue1"":{
			                          ""KeyValue"":null,
			                          ""LiteralValue"":""1"",
			                          ""Property"":null
			                       },
			                       ""ArgumentValue2"":null,
			                       ""FilterCaption"":null,
			                       ""FilterOperator"":6,
			                       ""FilterProperty"":{
			                          ""ParentName"":""Facility"",
			                          ""PropertyName"":""NumberOfCrossings""
			                       },
			                       ""IsAdHocFilter"":true,
			                       ""IsSelected"":true,
			                       ""IsStaticValueForArgumentValue1"":true,
			                       ""IsStaticValueForArgumentValue2"":false
			                    },
			                    {
			                       ""AlwaysOn"":false,
			                       ""ArgumentValue1"":{
			                          ""KeyValue"":""4"",
			                          ""LiteralValue"":""4 - Four"",
			                          ""Property"":null
			                       },
			                       ""ArgumentValue2"":null,
			                       ""FilterCaption"":null,
			                       ""FilterOperator"":3,
			                       ""FilterProperty"":{
			                          ""ParentName"":""FacilityInformation"",
			                          ""PropertyName"":""FacilityPopulationClassification""
			                       },
			                       ""IsAdHocFilter"":true,
			                       ""IsSelected"":true,
			                       ""IsStaticValueForArgumentValue1"":true,
			                       ""IsStaticValueForArgumentValue2"":false
			                    }
			                 ],
			                 ""GroupOperator"":0,
			                 ""Header"":null
			              }
			           ]
			        }
			      ", LevelWorkload=false}},{"F4FB8B40-938B-4484-B035-E903546D7B58", new MetaSchedulingTypeItem(){
SchedulingTypeId="F4FB8B40-938B-4484-B035-E903546D7B58", SchedulingTypeName="Pressure Regulator", BaseFacilityCode="PR", SelectedMethod=1, DueDateCalculationMethod=1, SchedulingPriority=1, OnlyHighestPriorityDueIsScheduled=false, PercentNeededToCompleteSurvey=0.8m, SurveySeasonStartMonth=1, SurveySeasonEndMonth=12, TimeBetweenSurveysId="7DAB223A-F48B-4AFA-A40A-9BA613E7107F", LevelWorkload=false}},{"F197F6D6-2E51-4D27-9114-E0C76F56E7DF", new MetaSchedulingTypeItem(){
SchedulingTypeId="F197F6D6-2E51-4D27-9114-E0C76F56E7DF", SchedulingTypeName="Annual Rectifier", BaseFacilityCode="RT", SelectedMethod=1, DueDateCalculationMethod=1, SchedulingPriority=1, OnlyHighestPriorityDueIsScheduled=true, PercentNeededToCompleteSurvey=0.8m, SurveySeasonStartMonth=1, SurveySeasonEndMonth=12, TimeBetweenSurveysId="7DAB223A-F48B-4AFA-A40A-9BA613E7107F", LevelWorkload=false}},{"C7F45966-B1C0-4847-BB52-033659ECB329", new MetaSchedulingTypeItem(){
SchedulingTypeId="C7F45966-B1C0-4847-BB52-033659ECB329", SchedulingTypeName="Periodic Rectifier", BaseFacilityCode="RT", SelectedMethod=1, DueDateCalculationMethod=1, SchedulingPriority=2, OnlyHighestPriorityDueIsScheduled=true, PercentNeededToCompleteSurvey=0.8m, SurveySeasonStartMonth=1, SurveySeasonEndMonth=12, TimeBetweenSurveysId="CDE1908F-9B62-444B-86F9-AE74F48B5156", LevelWorkload=false}},{"1F6E4866-A6B4-4F30-9290-F947E3F2F1CF", new MetaSchedulingTypeItem(){
SchedulingTypeId="1F6E4866-A6B4-4F30-9290-F947E3F2F1CF", SchedulingTypeName="Relief Valve", BaseFacilityCode="RV", SelectedMethod=1, DueDateCalculationMethod=1, SchedulingPriority=1, OnlyHighestPriorityDueIsScheduled=false, PercentNeededToCompleteSurvey=0.8m, SurveySeasonStartMonth=1, SurveySeasonEndMonth=12, TimeBetweenSurveysId="7DAB223A-F48B-4AFA-A40A-9BA613E7107F", LevelWorkload=false}},{"A6A63BCD-C45E-4B24-8706-539F829D433F", new MetaSchedulingTypeItem(){
SchedulingTypeId="A6A63BCD-C45E-4B24-8706-539F829D433F", SchedulingTypeName="Tank", BaseFacilityCode="TK", SelectedMethod=1, DueDateCalculationMethod=1, SchedulingPriority=1, OnlyHighestPriorityDueIsScheduled=false, PercentNeededToCompleteSurvey=0.8m, SurveySeasonStartMonth=1, SurveySeasonEndMonth=12, TimeBetweenSurveysId="7DAB223A-F48B-4AFA-A40A-9BA613E7107F", LevelWorkload=false}},{"9C419D01-F2D0-4002-9AD7-5DF14844655F", new MetaSchedulingTypeItem(){
SchedulingTypeId="9C419D01-F2D0-4002-9AD7-5DF14844655F", SchedulingTypeName="Test Point", BaseFacilityCode="TP", SelectedMethod=1, DueDateCalculationMethod=1, SchedulingPriority=1, OnlyHighestPriorityDueIsScheduled=false, PercentNeededToCompleteSurvey=0.8m, SurveySeasonStartMonth=1, SurveySeasonEndMonth=12, TimeBetweenSurveysId="7DAB223A-F48B-4AFA-A40A-9BA613E7107F", LevelWorkload=false}},{"847FE506-6B54-49AE-9AD8-56F1519A3940", new MetaSchedulingTypeItem(){
SchedulingTypeId="847FE506-6B54-49AE-9AD8-56F1519A3940", SchedulingTypeName="Valve", BaseFacilityCode="VL", SelectedMethod=1, DueDateCalculationMethod=1, SchedulingPriority=1, OnlyHighestPriorityDueIsScheduled=false, PercentNeededToCompleteSurvey=0.8m, SurveySeasonStartMonth=1, SurveySeasonEndMonth=12, TimeBetweenSurveysId="7DAB223A-F48B-4AFA-A40A-9BA613E7107F", LevelWorkload=false}},{"2C56B93F-E5AA-4E8E-9BB8-2945354CB5C7", new MetaSchedulingTypeItem(){
SchedulingTypeId="2C56B93F-E5AA-4E8E-9BB8-2945354CB5C7", SchedulingTypeName="Sample", BaseFacilityCode="WT", SelectedMethod=1, DueDateCalculationMethod=1, SchedulingPriority=1, OnlyHighestPriorityDueIsScheduled=false, PercentNeededToCompleteSurvey=0.8m, SurveySeasonStartMonth=1, SurveySeasonEndMonth=12, TimeBetweenSurveysId="7DAB223A-F48B-4AFA-A40A-9BA613E7107F", LevelWorkload=false}},{"CFA89513-7259-4D1E-A2C3-57EC4A616F1C", new MetaSchedulingTypeItem(){
SchedulingTypeId="CFA89513-7259-4D1E-A2C3-57EC4A616F1C", SchedulingTypeName="Crossings", BaseFacilityCode="XG", SelectedMethod=1, DueDateCalculationMethod=1, SchedulingPriority=1, OnlyHighestPriorityDueIsScheduled=false, PercentNeededToCompleteSurvey=0.8m, SurveySeasonStartMonth=1, SurveySeasonEndMonth=12, TimeBetweenSurveysId="7DAB223A-F48B-4AFA-A40A-9BA613E7107F", LevelWorkload=false}}}; items = 
lookup.Values.ToArray(); }
} }}
